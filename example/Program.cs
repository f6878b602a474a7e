// Plays the host's part: builds the stand-in host, drops each image file named on the command line
// onto a screen item's Image property, and prints what the designer's converter shows for it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Images;

namespace Example
{
	internal static class Program
	{
		/// <summary>
		/// A minimal ITypeDescriptorContext for the converter: Instance is the screen item,
		/// PropertyDescriptor is the named property, and it offers no container or services, so
		/// GetService returns null for every type.
		/// </summary>
		private sealed class PropertyContext : ITypeDescriptorContext
		{
			public PropertyContext(HmiObject instance, string propertyName)
			{
				Instance = instance;
				// The descriptor is found through the item's InstanceProxy, so the property must
				// already be defined on the item; otherwise the lookup gives null.
				PropertyDescriptor = TypeDescriptor.GetProperties(instance.InstanceProxy)[propertyName];
			}

			public object Instance { get; }
			public PropertyDescriptor PropertyDescriptor { get; }
			public IContainer Container => null;
			public object GetService(Type serviceType) => null;
			public bool OnComponentChanging() => true;
			public void OnComponentChanged() { }
		}

		[STAThread]
		private static void Main(string[] args)
		{
			var imageManager = new ImageManager();
			var snapinContext = new Context();
			snapinContext.AddService(typeof(IImageHelperService), new ImageHelperService(imageManager));
			snapinContext.ManagerHost[TypeResolver.Image] = imageManager;
			// HmiObject.ManagerHost is read through Context, so the image manager registered above
			// is reachable from the item only once Context is set.
			var screenItem = new HmiObject(TypeResolver.ScreenItem) { Context = snapinContext, Device = new HmiObject("HmiDevice") };
			screenItem["Width"] = 200;
			screenItem["Height"] = 120;

			ICustomDragDrop dragDrop = new ImageCustomDragDrop();
			var converter = new UIImageTypeConverter();
			foreach (var file in args)
			{
				// Redefining Image on each pass resets it to the empty handle, so a file that does
				// not drop cannot show the previous file's image, and the property keeps the type
				// HmiObjectHandle while empty.
				screenItem.DefineProperty("Image", typeof(HmiObjectHandle), HmiObjectHandle.Empty);
				// A relative argument is resolved against the current directory.
				var data = new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath(file) });
				var drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
				// The merger carries no dragged project objects, so the file list is the only
				// payload.
				dragDrop.Drop(screenItem, "Image", new DragDropEventArgs(drag, new ProjectMerger()), snapinContext);

				var context = new PropertyContext(screenItem, "Image");
				var name = converter.ConvertTo(context, null, screenItem["Image"], typeof(string));
				// When the conversion gives anything other than an Image, including null, image is
				// null and the line reports "no image".
				var image = converter.ConvertTo(context, null, screenItem["Image"], typeof(Image)) as Image;
				Console.WriteLine("{0}: {1}, {2}", file, name, image == null ? "no image" : image.Width + "x" + image.Height);
			}
		}
	}
}
