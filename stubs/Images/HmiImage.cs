// Stand-in for the host engineering system: its multilingual image object. It keeps one picture
// per culture. SVG text becomes a blank picture of the SVG's size, because no renderer is rebuilt.
// Members that no job of the globalization library reaches throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization;

namespace Siemens.Welrator.Hmi.Utah.Images
{
	public class HmiImage : HmiObject, IHmiImage
	{
		private readonly Dictionary<string, Image> m_Pictures = new Dictionary<string, Image>();

		public HmiImage() : base(TypeResolver.Image)
		{
		}

		private static string CurrentLanguage => CultureInfo.CurrentUICulture.Name;

		/// <summary>Loads a picture file through Image.FromFile, or an .svg file as SVG text; the image takes the file's name.</summary>
		public bool LoadImageFromFile(string filePath)
		{
			bool loaded;
			if (string.Equals(Path.GetExtension(filePath), ".svg", StringComparison.OrdinalIgnoreCase))
			{
				loaded = File.Exists(filePath) && LoadImageFromSvgText(File.ReadAllText(filePath));
			}
			else
			{
				try
				{
					loaded = LoadImageFromImage(Image.FromFile(filePath));
				}
				catch (Exception e) when (e is OutOfMemoryException || e is IOException || e is ArgumentException)
				{
					loaded = false;
				}
			}
			if (loaded)
				Name = Path.GetFileNameWithoutExtension(filePath);
			return loaded;
		}

		public bool LoadImageFromImage(Image image)
		{
			if (image == null)
				return false;
			m_Pictures[CurrentLanguage] = image;
			return true;
		}

		public bool LoadImageFromSvgText(string xmlText)
		{
			Size size;
			try
			{
				size = CommonImageUtils.GetSVGWidhtHeight(new MemoryStream(Encoding.UTF8.GetBytes(xmlText)));
			}
			catch (XmlException)
			{
				return false;
			}
			if (size.Width <= 0 || size.Height <= 0)
				return false;
			return LoadImageFromImage(new Bitmap(size.Width, size.Height));
		}

		public Image GetRuntimeImage(IHmiObject device, Color backColor) => GetRuntimeImage(device, CurrentSize(), backColor);

		/// <summary>Draws the picture of the current language on the back colour at the requested size.</summary>
		public Image GetRuntimeImage(IHmiObject device, Size requestedSize, Color backColor)
		{
			if (!m_Pictures.TryGetValue(CurrentLanguage, out var picture) || requestedSize.Width <= 0 || requestedSize.Height <= 0)
				return null;
			var runtimeImage = new Bitmap(requestedSize.Width, requestedSize.Height);
			using (var graphics = Graphics.FromImage(runtimeImage))
			{
				graphics.Clear(backColor);
				graphics.DrawImage(picture, 0, 0, requestedSize.Width, requestedSize.Height);
			}
			return runtimeImage;
		}

		/// <summary>The largest picture; a metafile counts at the screen's dpi.</summary>
		public Size MaxSize()
		{
			return m_Pictures.Values.Select(CommonImageUtils.GetNormalizedSize).OrderByDescending(s => s.Width * s.Height).DefaultIfEmpty(Size.Empty).First();
		}

		public Size CurrentSize() => GetSize(CurrentLanguage);

		public Size GetSize(string languageName)
		{
			return m_Pictures.TryGetValue(languageName, out var picture) ? CommonImageUtils.GetNormalizedSize(picture) : Size.Empty;
		}

		public Size ImageSize => throw new NotSupportedException();
		public Image Thumbnail => throw new NotSupportedException();
		public Image Image => throw new NotSupportedException();
		public Image GetRuntimeImage(IHmiObject device, Size requestedSize, Color color, bool isTransparentColor, bool isReportContext = false) => throw new NotSupportedException();
		public Image GetRuntimeImage(IHmiObject device, Color color, bool isTransparentColor, bool isReportContext = false) => throw new NotSupportedException();
		public Image GetRuntimeThumbnailImage(IHmiDevice device) => throw new NotSupportedException();
		public IDictionary GetRTImagesForEs2rt(ObjectId deviceId, Size imageSize) => throw new NotSupportedException();
		public IDictionary GetRTImagesForEs2rtSmart(ObjectId deviceId, Size imageSize, Color backColor) => throw new NotSupportedException();
		public IDictionary GetRuntimeImage4RdpReports(ObjectId deviceId, Size imageSize) => throw new NotSupportedException();
		public int GetSignificantLanguageCount(ObjectId deviceId) => throw new NotSupportedException();
		public IDictionary<int, string> GetSignificantLanguageTokens(ObjectId deviceId) => throw new NotSupportedException();
		public string GetFileExtension(ObjectId deviceId) => throw new NotSupportedException();
		public string GetOLEStream(ObjectId deviceId) => throw new NotSupportedException();
		public bool IsOLEStream(ObjectId deviceId) => throw new NotSupportedException();
		public byte[] GetImageContent(ObjectId deviceId) => throw new NotSupportedException();
		public Image GetImage4MenuToolbar(Size size) => throw new NotSupportedException();
		public string GetFileExtension4Scripting(IHmiDevice device) => throw new NotSupportedException();
		public void SetInternalImage(CultureInfo language, Image image) => throw new NotSupportedException();
	}
}
