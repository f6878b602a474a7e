/*
 * Exercises image drag and drop against a test host: DropImageHelper pulling a picture, SVG bytes
 * or file links out of clipboard data and creating project images through the host context,
 * ImageCustomDragDrop dropping data onto a screen item's property and choosing the drag effect,
 * and the image helper service's edit dialog. Drop and Effect wrap a data object in DragEventArgs
 * and pass a fresh ProjectMerger unless a test supplies one carrying a project object. xUnit
 * builds a new instance for each test, so every test starts with its own TestHost and screen item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Images;
using Xunit;

namespace Globalization.Tests
{
	public class DropTests
	{
		/// <summary>
		/// SVG text declaring width 64 and height 48; the tests expect images made from it to
		/// measure 64 by 48, and expect this same array instance back from
		/// GetSvgDataFromDataObject.
		/// </summary>
		private static readonly byte[] s_Svg = Encoding.UTF8.GetBytes("<svg width='64' height='48'/>");
		private readonly TestHost m_Host = new TestHost();
		private readonly ICustomDragDrop m_DragDrop = new ImageCustomDragDrop();

		private static DataObject Data(string format, object value) => new DataObject(format, value);

		/// <summary>
		/// A placeable WMF built in memory; the tests expect images made from it to measure 100 by
		/// 50.
		/// </summary>
		private static Metafile Wmf() => new Metafile(new MemoryStream(TestData.PlaceableWmf(100, 50, 96)));

		/// <summary>
		/// Allowed effects are All and the current effect starts at None, so after SetEffect a
		/// result of None means the call either chose None or left the effect alone.
		/// </summary>
		private static DragEventArgs Drag(IDataObject data) => new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

		/// <summary>
		/// The target may be the screen item itself or a designer component wrapping it; the host's
		/// context is passed so the handler can reach its services.
		/// </summary>
		private void Drop(object target, string propertyName, IDataObject data, ProjectMerger merger = null)
		{
			m_DragDrop.Drop(target, propertyName, new DragDropEventArgs(Drag(data), merger ?? new ProjectMerger()), m_Host.Context);
		}

		/// <summary>
		/// Returns the effect SetEffect left on the wrapped DragEventArgs, read back through the
		/// ProjectMergerDragEventArgs that carried it.
		/// </summary>
		private DragDropEffects Effect(object target, string propertyName, IDataObject data, ProjectMerger merger = null)
		{
			var args = new ProjectMergerDragEventArgs(Drag(data), merger ?? new ProjectMerger());
			m_DragDrop.SetEffect(target, propertyName, args, m_Host.Context);
			return args.DragEventArgs.Effect;
		}

		/// <summary>
		/// With both a bitmap and a metafile in the data, a Metafile is expected back, so the
		/// metafile format wins over Bitmap even though Bitmap was set first.
		/// </summary>
		[Fact]
		public void ImageIsTakenFromDroppedData()
		{
			var data = new DataObject();
			data.SetData(DataFormats.Bitmap, new Bitmap(5, 5));
			data.SetData(DataFormats.EnhancedMetafile, Wmf());
			Assert.IsType<Metafile>(DropImageHelper.GetImageFromDataObject(data));
		}

		/// <summary>
		/// Bitmap is tried before Tiff, Tiff alone still works, and a file drop uses its first
		/// file: the 9 by 4 PNG, not the 1 by 1 one after it.
		/// </summary>
		[Fact]
		public void ImageFormatsAreTriedInOrder()
		{
			var bitmap = new Bitmap(7, 3);
			var data = new DataObject();
			data.SetData(DataFormats.Tiff, new Bitmap(1, 1));
			data.SetData(DataFormats.Bitmap, bitmap);
			// Assert.Same shows the bitmap in the data is returned as is, not copied.
			Assert.Same(bitmap, DropImageHelper.GetImageFromDataObject(data));
			var tiff = new Bitmap(2, 2);
			Assert.Same(tiff, DropImageHelper.GetImageFromDataObject(Data(DataFormats.Tiff, tiff)));
			var files = new[] { TestHost.PngFile(9, 4), TestHost.PngFile(1, 1) };
			Assert.Equal(new Size(9, 4), DropImageHelper.GetImageFromDataObject(Data(DataFormats.FileDrop, files)).Size);
		}

		/// <summary>
		/// Null data, a dropped file that is not an image and text-only data all give null rather
		/// than throwing.
		/// </summary>
		[Fact]
		public void NoImageGivesNull()
		{
			var notAnImage = TestHost.NotAnImageFile();
			Assert.Null(DropImageHelper.GetImageFromDataObject(null));
			Assert.Null(DropImageHelper.GetImageFromDataObject(Data(DataFormats.FileDrop, new[] { notAnImage })));
			Assert.Null(DropImageHelper.GetImageFromDataObject(Data(DataFormats.Text, "text")));
		}

		/// <summary>
		/// SVG bytes under the custom SVG format come back as the same array; text does not. A file
		/// drop whose first path is missing but whose second is a real PNG counts as a droppable
		/// link, the missing path alone does not, and null data gives false.
		/// </summary>
		[Fact]
		public void SvgDataAndDroppableLinks()
		{
			Assert.Same(s_Svg, DropImageHelper.GetSvgDataFromDataObject(Data(GlobalizationConstants.SiemensSvgData, s_Svg)));
			Assert.Null(DropImageHelper.GetSvgDataFromDataObject(Data(DataFormats.Text, "text")));
			var missing = Path.Combine(Path.GetTempPath(), "missing.png");
			Assert.True(DropImageHelper.DroppableLink(Data(DataFormats.FileDrop, new[] { missing, TestHost.PngFile(1, 1) })));
			Assert.False(DropImageHelper.DroppableLink(Data(DataFormats.FileDrop, new[] { missing })));
			Assert.False(DropImageHelper.DroppableLink(null));
		}

		/// <summary>
		/// Each creation path yields an image whose current size matches its source: 30 by 20 for
		/// the PNG, 100 by 50 for the WMF and 64 by 48 for the SVG. The cast to ISize reaches
		/// CurrentSize on the returned object.
		/// </summary>
		[Fact]
		public void ProjectImagesAreCreatedThroughTheService()
		{
			Assert.Equal(new Size(30, 20), ((ISize)DropImageHelper.CreateHmiImageFromFile(TestHost.PngFile(30, 20), m_Host.Context)).CurrentSize());
			Assert.Equal(new Size(100, 50), ((ISize)DropImageHelper.CreateHmiImageFromMetaFile(Wmf(), m_Host.Context)).CurrentSize());
			Assert.Equal(new Size(64, 48), ((ISize)DropImageHelper.CreateHmiImageFromSvgData(s_Svg, m_Host.Context)).CurrentSize());
		}

		/// <summary>
		/// A Context with no services makes each creation return null instead of throwing. An SVG
		/// without width and height and a missing file also give null, while a null source or a
		/// null context throws ArgumentNullException.
		/// </summary>
		[Fact]
		public void ProjectImageCreationBranches()
		{
			var empty = new Context();
			Assert.Null(DropImageHelper.CreateHmiImageFromFile(TestHost.PngFile(1, 1), empty));
			Assert.Null(DropImageHelper.CreateHmiImageFromMetaFile(new Bitmap(1, 1), empty));
			Assert.Null(DropImageHelper.CreateHmiImageFromSvgData(s_Svg, empty));
			Assert.Null(DropImageHelper.CreateHmiImageFromSvgData(Encoding.UTF8.GetBytes("<svg/>"), m_Host.Context));
			Assert.Null(DropImageHelper.CreateHmiImageFromFile(Path.Combine(Path.GetTempPath(), "missing.png"), m_Host.Context));
			Assert.Throws<ArgumentNullException>(() => DropImageHelper.CreateHmiImageFromFile(null, m_Host.Context));
			Assert.Throws<ArgumentNullException>(() => DropImageHelper.CreateHmiImageFromFile("a.png", null));
			Assert.Throws<ArgumentNullException>(() => DropImageHelper.CreateHmiImageFromMetaFile(null, m_Host.Context));
			Assert.Throws<ArgumentNullException>(() => DropImageHelper.CreateHmiImageFromMetaFile(new Bitmap(1, 1), null));
			Assert.Throws<ArgumentNullException>(() => DropImageHelper.CreateHmiImageFromSvgData(null, m_Host.Context));
			Assert.Throws<ArgumentNullException>(() => DropImageHelper.CreateHmiImageFromSvgData(s_Svg, null));
		}

		/// <summary>
		/// Dropping a PNG file onto the Image property creates an image that takes the file's name
		/// without extension and its 40 by 30 size; DroppedImage is a handle, which
		/// GetHmiBaseObject resolves to the image object.
		/// </summary>
		[Fact]
		public void DroppedFileBecomesTheImageOfTheProperty()
		{
			var file = TestHost.PngFile(40, 30);
			Drop(m_Host.ScreenItem, "Image", Data(DataFormats.FileDrop, new[] { file }));
			var image = (HmiImage)m_Host.DroppedImage.GetHmiBaseObject();
			Assert.Equal(Path.GetFileNameWithoutExtension(file), image.Name);
			Assert.Equal(new Size(40, 30), image.CurrentSize());
		}

		/// <summary>
		/// Minimal designer site whose only data is the HmiObject it was built with; GetService
		/// gives null, Component and Container are null and DesignMode is true.
		/// </summary>
		private sealed class UtahSite : IUtahSite
		{
			public UtahSite(IHmiObject hmiObject) { HmiObject = hmiObject; }
			public IHmiObject HmiObject { get; }
			public IComponent Component => null;
			public IContainer Container => null;
			public bool DesignMode => true;
			public string Name { get; set; }
			public object GetService(Type serviceType) => null;
		}

		/// <summary>
		/// Wraps an HMI object in a plain Component sited by UtahSite; internal so
		/// ImageConverterTests can pass the same kind of designer instance.
		/// </summary>
		internal static Component Designer(IHmiObject hmiObject) => new Component { Site = new UtahSite(hmiObject) };

		[Fact]
		public void DropBranches()
		{
			// Dropping onto the designer component reaches the screen item behind its site: the 6
			// by 6 bitmap becomes its image.
			Drop(Designer(m_Host.ScreenItem), "Image", Data(DataFormats.Bitmap, new Bitmap(6, 6)));
			Assert.Equal(new Size(6, 6), ((ISize)m_Host.DroppedImage.GetHmiBaseObject()).CurrentSize());

			// SVG data alone is enough for a drop onto the image property, giving a 64 by 48
			// image.
			Drop(m_Host.ScreenItem, "Image", Data(GlobalizationConstants.SiemensSvgData, s_Svg));
			Assert.Equal(new Size(64, 48), ((ISize)m_Host.DroppedImage.GetHmiBaseObject()).CurrentSize());

			// An SVG dropped on Caption, which is not an image property, leaves the caption's
			// value untouched.
			m_Host.ScreenItem["Caption"] = "unchanged";
			Drop(m_Host.ScreenItem, "Caption", Data(GlobalizationConstants.SiemensSvgData, s_Svg));
			Assert.Equal("unchanged", m_Host.ScreenItem["Caption"]);

			// When the ProjectMerger carries a project image, the drop links that image's own
			// handle instead of building an image from the SVG in the data.
			var projectImage = m_Host.Images.CreateHmiImage();
			Drop(m_Host.ScreenItem, "Image", Data(GlobalizationConstants.SiemensSvgData, s_Svg), new ProjectMerger(projectImage));
			Assert.Same(projectImage.Handle, m_Host.DroppedImage);
		}

		/// <summary>
		/// A droppable image file over an image property offers Link rather than Copy or Move.
		/// </summary>
		[Fact]
		public void DragOverAnImagePropertyOffersALink()
		{
			Assert.Equal(DragDropEffects.Link, Effect(m_Host.ScreenItem, "Image", Data(DataFormats.FileDrop, new[] { TestHost.PngFile(2, 2) })));
		}

		[Fact]
		public void DragEffectBranches()
		{
			// Bitmap and SVG data offer Link; plain text offers None.
			Assert.Equal(DragDropEffects.Link, Effect(m_Host.ScreenItem, "Image", Data(DataFormats.Bitmap, new Bitmap(2, 2))));
			Assert.Equal(DragDropEffects.Link, Effect(m_Host.ScreenItem, "Image", Data(GlobalizationConstants.SiemensSvgData, s_Svg)));
			Assert.Equal(DragDropEffects.None, Effect(m_Host.ScreenItem, "Image", Data(DataFormats.Text, "text")));

			// Locked is a handle property defined with a final true argument; the args below start
			// at Copy so the test can tell that SetEffect reset the effect to None instead of
			// leaving it.
			m_Host.ScreenItem.DefineProperty("Locked", typeof(HmiObjectHandle), HmiObjectHandle.Empty, true);
			var args = new ProjectMergerDragEventArgs(new DragEventArgs(Data(DataFormats.Bitmap, new Bitmap(2, 2)), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy), new ProjectMerger());
			m_DragDrop.SetEffect(m_Host.ScreenItem, "Locked", args, m_Host.Context);
			Assert.Equal(DragDropEffects.None, args.DragEventArgs.Effect);

			// A merger carrying a project image offers Link even though the data is only text, so
			// the merger's object counts besides the data.
			Assert.Equal(DragDropEffects.Link, Effect(m_Host.ScreenItem, "Image", Data(DataFormats.Text, "text"), new ProjectMerger(m_Host.Images.CreateHmiImage())));
			// A merger carrying a screen, which is not an image, gives None for the same text
			// data.
			Assert.Equal(DragDropEffects.None, Effect(m_Host.ScreenItem, "Image", Data(DataFormats.Text, "text"), new ProjectMerger(new HmiObject(TypeResolver.Screen))));
		}

		/// <summary>Once the file dialog shows, types the file name and clicks Open, or clicks Cancel for null.</summary>
		private static void AnswerFileDialog(string fileName)
		{
			// A Windows Forms timer is raised through the UI thread's message loop, so its ticks,
			// every 100 ms, arrive while the modal dialog's own loop runs inside EditHmiImage.
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				// Ticks before the dialog appears find no modal form and wait for the next one.
				var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				// Disposing stops the timer, so each call answers one dialog only; every
				// EditHmiImage call needs its own AnswerFileDialog call first.
				timer.Dispose();
				if (fileName != null)
					dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				dialog.Controls.OfType<Button>().First(b => b.Text == (fileName == null ? "Cancel" : "Open")).PerformClick();
			};
			timer.Start();
		}

		/// <summary>
		/// Choosing a 12 by 8 PNG returns a new image object of that size; Cancel and a file that
		/// is not an image both return the original object.
		/// </summary>
		[Fact]
		public void EditingAnImageLoadsTheChosenFile()
		{
			var service = (IImageHelperService)m_Host.Context.GetService(typeof(IImageHelperService));
			var original = m_Host.Images.CreateHmiImage();
			// The answer is armed before EditHmiImage because that call does not return until the
			// dialog closes.
			AnswerFileDialog(TestHost.PngFile(12, 8));
			var edited = service.EditHmiImage(original);
			Assert.NotSame(original, edited);
			Assert.Equal(new Size(12, 8), edited.CurrentSize());
			AnswerFileDialog(null);
			Assert.Same(original, service.EditHmiImage(original));
			var notAnImage = TestHost.NotAnImageFile();
			AnswerFileDialog(notAnImage);
			Assert.Same(original, service.EditHmiImage(original));
		}
	}
}
