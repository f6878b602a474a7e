// Stand-in for the host engineering system: its image manager, which creates the image objects.
// Members that no job of the globalization library reaches throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization;

namespace Siemens.Welrator.Hmi.Utah.Images
{
	public class ImageManager : IImageManager, IHmiManager
	{
		private int m_CreatedCount;

		/// <summary>A new empty image, named Image_1, Image_2 and so on until it loads a file.</summary>
		public IHmiImage CreateHmiImage()
		{
			return new HmiImage { Name = "Image_" + ++m_CreatedCount };
		}

		/// <summary>A blank placeholder.</summary>
		public Image GetDefaultImage(DefaultImageType defaultImageType) => new Bitmap(16, 16);

		public bool RuntimeImageCachingEnabled
		{
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		public void UpdateUserSelectedImages4Faceplate(IHmiDevice device, IList<IHmiObject> faceplateImages) => throw new NotSupportedException();

		public Type GetDeviceProxyType(IHmiObject device, string subType) => throw new NotSupportedException();
	}
}
