using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Images;

namespace Globalization.Tests
{
	/// <summary>
	/// Builds the host's side as it is when the library runs: an image manager, the image helper
	/// service on it in the snap-in context, and a screen item with an Image property.
	/// </summary>
	internal sealed class TestHost
	{
		public readonly ImageManager Images = new ImageManager();
		public readonly Context Context = new Context();
		public readonly HmiObject Device = new HmiObject("HmiDevice");
		public readonly HmiObject ScreenItem;

		public TestHost()
		{
			Context.AddService(typeof(IImageHelperService), new ImageHelperService(Images));
			Context.ManagerHost[TypeResolver.Image] = Images;
			ScreenItem = new HmiObject(TypeResolver.ScreenItem) { Context = Context, Device = Device };
			ScreenItem.DefineProperty("Image", typeof(HmiObjectHandle), HmiObjectHandle.Empty);
			ScreenItem["Width"] = 100;
			ScreenItem["Height"] = 50;
		}

		public HmiObjectHandle DroppedImage => (HmiObjectHandle)ScreenItem["Image"];

		private static string NewPngPath() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");

		public static string PngFile(int width, int height)
		{
			var path = NewPngPath();
			using (var bitmap = new Bitmap(width, height))
				bitmap.Save(path, ImageFormat.Png);
			return path;
		}

		/// <summary>A file with an image extension whose content is text.</summary>
		public static string NotAnImageFile()
		{
			var path = NewPngPath();
			File.WriteAllText(path, "text");
			return path;
		}
	}
}
