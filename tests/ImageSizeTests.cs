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
		public void Probe()
		{
			using (var wmf = new Metafile(new MemoryStream(TestData.PlaceableWmf(1000, 500, 300))))
			using (var g = Graphics.FromHwnd(IntPtr.Zero))
			{
				Console.WriteLine($"{wmf.Width}x{wmf.Height} {wmf.HorizontalResolution} {wmf.VerticalResolution} dpi {g.DpiX}");
				Console.WriteLine(CommonImageUtils.GetNormalizedSize(wmf));
			}
		}
	}
}
