/*
 * Measures images in pixels. GetNormalizedSize rescales high-resolution metafiles to the screen
 * DPI. GetSVGWidhtHeight reads the svg element's width and height, converts their units at 96 DPI
 * through ParseSizeToPixel, and falls back to the viewBox through ParseViewBoxSize. Every number
 * goes through ParseSizeToDouble, which accepts only invariant-culture digits and a decimal point,
 * so signs, exponents and spaces fail and count as zero.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;
using Siemens.Automation.Basics.Xml;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	public static class CommonImageUtils
	{
		public static readonly Size s_ThumbnailSize = new Size(150, 60);
		private const string s_Centimeter = "cm";
		private const string s_Inch = "in";
		private const string s_Millimeter = "mm";
		private const string s_Pixel = "px";
		private const string s_Point = "pt";
		private const string s_Em = "em";
		/// <summary>
		/// Only a metafile whose resolution exceeds the screen's is rescaled, and then both sides
		/// change: 1000 x 400 at 300 DPI on a 96 DPI screen gives 320 x 128. Other images keep
		/// their Size.
		/// </summary>
		public static Size GetNormalizedSize(Image image)
		{
			Size size = image.Size;
			if (image is Metafile)
			{
				using Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
				if (image.HorizontalResolution > graphics.DpiX || image.VerticalResolution > graphics.DpiY)
				{
					float width = graphics.DpiX * image.Width / image.HorizontalResolution;
					float height = graphics.DpiY * image.Height / image.VerticalResolution;
					// Sides below one pixel are raised to 1, and the int cast then drops any
					// fraction.
					width = width < 1f ? 1f : width;
					height = height < 1f ? 1f : height;
					size = new Size((int)width, (int)height);
				}
			}
			return size;
		}
		/// <summary>
		/// Only the first element named exactly "svg" is read. Size.Empty comes back when there is
		/// none or when the viewBox fallback fails.
		/// </summary>
		public static Size GetSVGWidhtHeight(Stream stream)
		{
			Size size = Size.Empty;
			XmlReaderSettings xmlReaderSettings = SecureXmlReaderSettings.CreateXmlReaderSettings();
			xmlReaderSettings.DtdProcessing = DtdProcessing.Ignore;
			using (XmlReader xmlReader = XmlReader.Create(stream, xmlReaderSettings))
			{
				while (xmlReader.Read())
				{
					if (xmlReader.NodeType != XmlNodeType.Element || !(xmlReader.Name == "svg"))
					{
						continue;
					}
					string width = xmlReader.GetAttribute("width");
					string height = xmlReader.GetAttribute("height");
					if (!string.IsNullOrEmpty(width))
					{
						size.Width = ParseSizeToPixel(width);
					}
					if (!string.IsNullOrEmpty(height))
					{
						size.Height = ParseSizeToPixel(height);
					}
					// If either side is unusable, the viewBox result replaces both, so a valid
					// width or height is discarded.
					if (size.Width <= 0 || size.Height <= 0)
					{
						string viewBox = xmlReader.GetAttribute("viewBox");
						if (string.IsNullOrEmpty(viewBox))
						{
							return Size.Empty;
						}
						size = ParseViewBoxSize(viewBox);
					}
					break;
				}
			}
			return size;
		}
		/// <summary>
		/// Every unit is tested in turn, and TrimEnd strips the trailing unit letters before
		/// parsing. For example, "12pt" gives 12 * 96 / 72 = 16, "2.54cm" gives 96, and "2em" gives
		/// 32 at 16 pixels per em.
		/// </summary>
		private static int ParseSizeToPixel(string sizeStringUnit)
		{
			double sizeParsed = 0.0;
			int dpi = 96;
			if (sizeStringUnit.Contains(s_Pixel))
			{
				ParseSizeToDouble(sizeStringUnit.TrimEnd(s_Pixel.ToCharArray()), out sizeParsed);
			}
			if (sizeStringUnit.Contains(s_Point))
			{
				ParseSizeToDouble(sizeStringUnit.TrimEnd(s_Point.ToCharArray()), out sizeParsed);
				sizeParsed = sizeParsed * dpi / 72.0;
			}
			if (sizeStringUnit.Contains(s_Centimeter))
			{
				ParseSizeToDouble(sizeStringUnit.TrimEnd(s_Centimeter.ToCharArray()), out sizeParsed);
				sizeParsed = sizeParsed * dpi / 2.54;
			}
			if (sizeStringUnit.Contains(s_Millimeter))
			{
				ParseSizeToDouble(sizeStringUnit.TrimEnd(s_Millimeter.ToCharArray()), out sizeParsed);
				sizeParsed = sizeParsed * dpi / 25.4;
			}
			if (sizeStringUnit.Contains(s_Inch))
			{
				ParseSizeToDouble(sizeStringUnit.TrimEnd(s_Inch.ToCharArray()), out sizeParsed);
				sizeParsed *= dpi;
			}
			if (sizeStringUnit.Contains(s_Em))
			{
				ParseSizeToDouble(sizeStringUnit.TrimEnd(s_Em.ToCharArray()), out sizeParsed);
				sizeParsed *= 16.0;
			}
			// A unitless "100" matches no unit, so it is parsed whole; "50%" fails to parse and
			// stays 0.
			if (sizeParsed <= 0.0)
			{
				ParseSizeToDouble(sizeStringUnit, out sizeParsed);
			}
			// Convert.ToInt32 rounds halves to the even neighbour, so 10.5 becomes 10.
			return Convert.ToInt32(sizeParsed);
		}
		/// <summary>
		/// The string must split on single spaces into exactly four parts, with width and height
		/// the last two: "0 0 200 100" gives 200 x 100. Commas, doubled spaces or a side that is
		/// not positive give Size.Empty.
		/// </summary>
		private static Size ParseViewBoxSize(string viewBox)
		{
			double side = 0.0;
			Size result = Size.Empty;
			string[] values = viewBox.Split(' ');
			if (values.Length != 4)
			{
				return Size.Empty;
			}
			if (ParseSizeToDouble(values[2], out side) && side > 0.0)
			{
				result.Width = Convert.ToInt32(side);
			}
			else
			{
				return Size.Empty;
			}
			if (ParseSizeToDouble(values[3], out side) && side > 0.0)
			{
				result.Height = Convert.ToInt32(side);
			}
			else
			{
				return Size.Empty;
			}
			return result;
		}
		private static bool ParseSizeToDouble(string sizeString, out double sizeParsed)
		{
			return double.TryParse(sizeString, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out sizeParsed);
		}
	}
}
