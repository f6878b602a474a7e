/*
 * Tests UIImageTypeConverter on the Image property of a test screen item: the property holds an
 * image handle, which the converter turns into the image's name, a picture rendered for the owner,
 * or the handle itself, and a picture converts back to the handle already stored. The constructor
 * creates a 40 by 30 PNG image through the image helper service and stores its handle on the
 * screen item, and xUnit builds a new instance per test, so each test starts from that state.
 * Descriptor and Render choose the instance the converter renders for, while the property
 * descriptor always comes from the screen item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Xunit;

namespace Globalization.Tests
{
	public class ImageConverterTests
	{
		private readonly TestHost m_Host = new TestHost();
		private readonly UIImageTypeConverter m_Converter = new UIImageTypeConverter();
		private readonly IHmiImage m_Image;

		public ImageConverterTests()
		{
			var service = (IImageHelperService)m_Host.Context.GetService(typeof(IImageHelperService));
			m_Image = service.CreateHmiImage(TestHost.PngFile(40, 30));
			m_Host.ScreenItem["Image"] = m_Image.Handle;
		}

		private sealed class Descriptor : ITypeDescriptorContext
		{
			/// <summary>
			/// Instance may be the screen item, a screen, a designer component or a plain object;
			/// PropertyDescriptor is the Image property found through the owner's InstanceProxy.
			/// </summary>
			public Descriptor(object instance, HmiObject owner)
			{
				Instance = instance;
				PropertyDescriptor = TypeDescriptor.GetProperties(owner.InstanceProxy)["Image"];
			}

			public object Instance { get; }
			public PropertyDescriptor PropertyDescriptor { get; }
			public IContainer Container => null;
			public object GetService(Type serviceType) => null;
			public bool OnComponentChanging() => true;
			public void OnComponentChanged() { }
		}

		private Descriptor ForItem => new Descriptor(m_Host.ScreenItem, m_Host.ScreenItem);

		/// <summary>
		/// Renders value, by default the stored image handle, with owner as the instance; a null
		/// result passes through the cast.
		/// </summary>
		private Image Render(HmiObject owner, object value = null)
		{
			return (Image)m_Converter.ConvertTo(new Descriptor(owner, m_Host.ScreenItem), null, value ?? m_Image.Handle, typeof(Image));
		}

		[Fact]
		public void ImagePropertyIsShownWithNameAndPicture()
		{
			// The string form is the image's name.
			Assert.Equal(m_Image.Name, m_Converter.ConvertTo(ForItem, null, m_Image.Handle, typeof(string)));
			var picture = Render(m_Host.ScreenItem);
			// The screen item's rendering is expected at 100 by 50, not the picture's own 40 by
			// 30.
			Assert.Equal(new Size(100, 50), picture.Size);
			// Colours are compared by ToArgb because Color equality also compares whether the
			// colour is named, so Color.White differs from the same value read by GetPixel.
			Assert.Equal(Color.White.ToArgb(), ((Bitmap)picture).GetPixel(1, 1).ToArgb());
		}

		[Fact]
		public void ConvertibleTypes()
		{
			// Four target types are accepted and int is not; only Image and Bitmap convert back, a
			// string does not.
			foreach (var type in new[] { typeof(string), typeof(Image), typeof(Bitmap), typeof(HmiObjectHandle) })
				Assert.True(m_Converter.CanConvertTo(ForItem, type));
			Assert.False(m_Converter.CanConvertTo(ForItem, typeof(int)));
			Assert.True(m_Converter.CanConvertFrom(ForItem, typeof(Image)));
			Assert.True(m_Converter.CanConvertFrom(ForItem, typeof(Bitmap)));
			Assert.False(m_Converter.CanConvertFrom(ForItem, typeof(string)));
		}

		[Fact]
		public void ConvertToHandle()
		{
			Assert.Same(m_Image.Handle, m_Converter.ConvertTo(ForItem, null, m_Image.Handle, typeof(HmiObjectHandle)));
			// A bitmap converts to the handle already on the property, and a value that is neither
			// gives HmiObjectHandle.Empty; a null context throws.
			Assert.Same(m_Image.Handle, m_Converter.ConvertTo(ForItem, null, new Bitmap(1, 1), typeof(HmiObjectHandle)));
			Assert.Same(HmiObjectHandle.Empty, m_Converter.ConvertTo(ForItem, null, 5, typeof(HmiObjectHandle)));
			Assert.Throws<ArgumentNullException>(() => m_Converter.ConvertTo(null, null, m_Image.Handle, typeof(HmiObjectHandle)));
		}

		[Fact]
		public void ScreenGetsTheImageAtMostAtItsSize()
		{
			var screen = new HmiObject(TypeResolver.Screen) { Device = m_Host.Device };
			screen["Size"] = new Size(20, 20);
			var shrunk = Render(screen);
			Assert.Equal(new Size(20, 20), shrunk.Size);
			Assert.Equal(Color.White.ToArgb(), ((Bitmap)shrunk).GetPixel(1, 1).ToArgb());
			screen["Size"] = new Size(800, 600);
			Assert.Equal(new Size(40, 30), Render(screen).Size);
			screen["Size"] = null;
			Assert.Null(Render(screen));
		}

		[Fact]
		public void ScreenItemBackgroundAndSizing()
		{
			var item = m_Host.ScreenItem;
			item["BackColor"] = Color.Red;
			// Pixel (1,1) shows BackColor; once UseTransparentColor is set, it shows
			// TransparentColor instead.
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Render(item)).GetPixel(1, 1).ToArgb());
			item["UseTransparentColor"] = true;
			item["TransparentColor"] = Color.Blue;
			Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)Render(item)).GetPixel(1, 1).ToArgb());

			// AutoSizing None keeps the picture's 40 by 30; value 1 gives 100 by 50, as in the
			// default rendering; FitToLargest then brings it back to 40 by 30.
			item["AutoSizing"] = AutoSizingType.None;
			Assert.Equal(new Size(40, 30), Render(item).Size);
			item["AutoSizing"] = (AutoSizingType)1;
			Assert.Equal(new Size(100, 50), Render(item).Size);
			item["FitToLargest"] = true;
			Assert.Equal(new Size(40, 30), Render(item).Size);

			// Without a Width the item renders null.
			item["Width"] = null;
			Assert.Null(Render(item));
		}

		/// <summary>
		/// Both container subtypes render at the picture's 40 by 30 rather than the 100 by 50 of
		/// the plain item.
		/// </summary>
		[Theory]
		[InlineData("DotNetContainer")]
		[InlineData("ActiveXContainer")]
		public void ContainersGetTheImageAtItsOwnSize(string subType)
		{
			m_Host.ScreenItem.PeSubType = subType;
			Assert.Equal(new Size(40, 30), Render(m_Host.ScreenItem).Size);
		}

		[Fact]
		public void ConvertToImageBranches()
		{
			// The designer component resolves to the screen item and renders at 100 by 50; asking
			// for Bitmap still gives a Bitmap.
			Assert.Equal(new Size(100, 50), m_Converter.ConvertTo(new Descriptor(DropTests.Designer(m_Host.ScreenItem), m_Host.ScreenItem), null, m_Image.Handle, typeof(Image)) is Image i ? i.Size : Size.Empty);
			Assert.IsType<Bitmap>(m_Converter.ConvertTo(ForItem, null, m_Image.Handle, typeof(Bitmap)));
			// The empty handle, the screen item's own handle, a plain string, an HmiTag owner and
			// a plain object instance each give null.
			Assert.Null(Render(m_Host.ScreenItem, HmiObjectHandle.Empty));
			Assert.Null(Render(m_Host.ScreenItem, m_Host.ScreenItem.Handle));
			Assert.Null(Render(m_Host.ScreenItem, "name"));
			Assert.Null(Render(new HmiObject("HmiTag")));
			Assert.Null(m_Converter.ConvertTo(new Descriptor(new object(), m_Host.ScreenItem), null, m_Image.Handle, typeof(Image)));

			((HmiObject)m_Image).IsDeleted = true;
			// With the image marked deleted, the result has the size of the manager's default
			// Invalid image.
			Assert.Equal(m_Host.Images.GetDefaultImage(DefaultImageType.Invalid).Size, Render(m_Host.ScreenItem).Size);
			// Removing the item's context makes rendering give null.
			m_Host.ScreenItem.Context = null;
			Assert.Null(Render(m_Host.ScreenItem));
		}

		[Fact]
		public void ConvertToString()
		{
			// A string passes through as is; null and the empty handle show as <Undefined>.
			Assert.Equal("typed", m_Converter.ConvertTo(ForItem, null, "typed", typeof(string)));
			Assert.Equal("<Undefined>", m_Converter.ConvertTo(ForItem, null, null, typeof(string)));
			Assert.Equal("<Undefined>", m_Converter.ConvertTo(ForItem, null, HmiObjectHandle.Empty, typeof(string)));
		}

		[Fact]
		public void ConvertFromImageGivesTheStoredHandle()
		{
			// Converting a picture back gives the handle already stored, also through a designer
			// component; a plain object instance gives Empty, a property holding a non-handle
			// gives null, and null input throws.
			Assert.Same(m_Image.Handle, m_Converter.ConvertFrom(ForItem, null, new Bitmap(1, 1)));
			Assert.Same(m_Image.Handle, m_Converter.ConvertFrom(new Descriptor(DropTests.Designer(m_Host.ScreenItem), m_Host.ScreenItem), null, new Bitmap(1, 1)));
			Assert.Same(HmiObjectHandle.Empty, m_Converter.ConvertFrom(new Descriptor(new object(), m_Host.ScreenItem), null, new Bitmap(1, 1)));
			m_Host.ScreenItem["Image"] = "not a handle";
			Assert.Null(m_Converter.ConvertFrom(ForItem, null, new Bitmap(1, 1)));
			Assert.Throws<ArgumentNullException>(() => m_Converter.ConvertFrom(ForItem, null, null));
		}
	}
}
