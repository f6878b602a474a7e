/*
 * Checks how CommonImageUtils turns images into pixel sizes. For SVG it reads the root element's
 * width and height, converts them at 96 pixels per inch, falls back to the viewBox when a side is
 * missing or not positive, and returns Size.Empty when nothing fits. Metafiles above 96 dpi are
 * scaled to the screen, while lower-resolution metafiles and bitmaps keep their size. Inputs come
 * from TestData.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Xunit;

namespace Globalization.Tests
{
	public class ImageSizeTests
	{
		[Fact]
		public void SvgSizeIsReadInPixels()
		{
			Assert.Equal(new Size(200, 100), CommonImageUtils.GetSVGWidhtHeight(TestData.Svg("<svg width='200px' height='100px'/>")));
		}

		/// <summary>
		/// Expected values follow 96 pixels per inch: 72pt, 2.54cm and 25.4mm are each one inch,
		/// 1.5in gives 144, 2em gives 32 at 16 pixels per em, and a bare number is already pixels.
		/// </summary>
		[Theory]
		[InlineData("72pt", 96)]
		[InlineData("2.54cm", 96)]
		[InlineData("25.4mm", 96)]
		[InlineData("1.5in", 144)]
		[InlineData("2em", 32)]
		[InlineData("50", 50)]
		public void EachUnitIsConvertedAt96Dpi(string length, int pixels)
		{
			var size = CommonImageUtils.GetSVGWidhtHeight(TestData.Svg($"<svg width='{length}' height='{length}'/>"));
			Assert.Equal(new Size(pixels, pixels), size);
		}

		/// <summary>
		/// Each row lacks a usable width or height, so both sides come from the viewBox's third and
		/// fourth numbers, 300 and 150.
		/// </summary>
		[Theory]
		[InlineData("<svg width='100' viewBox='0 0 300 150'/>")]
		[InlineData("<svg width='0' height='80' viewBox='0 0 300 150'/>")]
		[InlineData("<svg width='-5' height='-5' viewBox='0 0 300 150'/>")]
		public void ViewBoxIsUsedWhenASideIsMissingOrNotPositive(string svg)
		{
			Assert.Equal(new Size(300, 150), CommonImageUtils.GetSVGWidhtHeight(TestData.Svg(svg)));
		}

		/// <summary>
		/// These give Empty: no sizes at all, a viewBox with fewer than four numbers or a negative
		/// height, and a root element that is not svg.
		/// </summary>
		[Theory]
		[InlineData("<svg/>")]
		[InlineData("<svg width='100'/>")]
		[InlineData("<svg viewBox='0 0 300'/>")]
		[InlineData("<svg viewBox='0 0 300 -1'/>")]
		[InlineData("<html width='10' height='10'/>")]
		public void NothingUsableGivesEmpty(string svg)
		{
			Assert.Equal(Size.Empty, CommonImageUtils.GetSVGWidhtHeight(TestData.Svg(svg)));
		}

		[Fact]
		public void SvgWithDoctypeStillParses()
		{
			var svg = "<!DOCTYPE svg PUBLIC '-//W3C//DTD SVG 1.1//EN' 'http://www.w3.org/Graphics/SVG/1.1/DTD/svg11.dtd'><svg width='40' height='30'/>";
			Assert.Equal(new Size(40, 30), CommonImageUtils.GetSVGWidhtHeight(TestData.Svg(svg)));
		}

		[Fact]
		public void MetafileAbove96DpiIsNormalisedToTheScreen()
		{
			// 1000 by 500 units at 300 per inch become 1000/300*96 = 320 by 500/300*96 = 160
			// pixels.
			using (var wmf = new Metafile(new MemoryStream(TestData.PlaceableWmf(1000, 500, 300))))
				Assert.Equal(new Size(320, 160), CommonImageUtils.GetNormalizedSize(wmf));
		}

		[Fact]
		public void MetafileAtOrBelowScreenDpiAndBitmapKeepTheirSize()
		{
			using (var wmf = new Metafile(new MemoryStream(TestData.PlaceableWmf(300, 200, 72))))
			using (var bitmap = new Bitmap(640, 480))
			{
				Assert.Equal(wmf.Size, CommonImageUtils.GetNormalizedSize(wmf));
				Assert.Equal(new Size(640, 480), CommonImageUtils.GetNormalizedSize(bitmap));
			}
		}
	}
}
