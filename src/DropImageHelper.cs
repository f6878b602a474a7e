/*
 * Turns drag-and-drop or clipboard data into images. GetImageFromDataObject tries formats in a
 * fixed order and returns the first usable image. The CreateHmiImageFrom methods pass a file name,
 * an image or SVG bytes to the IImageHelperService registered in the given service provider.
 * DroppableLink decides whether a file drop holds at least one image file, and it gates the
 * file-drop path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.UI;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	public static class DropImageHelper
	{
		/// <summary>
		/// Formats are tried in the order metafile, bitmap, TIFF, then file drop. A failed metafile
		/// read falls through to the next format, and null means nothing usable was found or the
		/// data object was null.
		/// </summary>
		public static Image GetImageFromDataObject(IDataObject dataObject)
		{
			if (dataObject == null)
			{
				return null;
			}
			if (OleDataObject.HasMetafile(dataObject))
			{
				Image metafile;
				try
				{
					metafile = OleDataObject.GetMetafile(dataObject);
				}
				catch (OutOfMemoryException)
				{
					metafile = null;
				}
				if (metafile != null)
				{
					return metafile;
				}
			}
			if (dataObject.GetDataPresent(DataFormats.Bitmap) && dataObject.GetData(DataFormats.Bitmap) is Bitmap bitmap)
			{
				return GetBitmap(bitmap);
			}
			if (dataObject.GetDataPresent(DataFormats.Tiff) && dataObject.GetData(DataFormats.Tiff) is Image image)
			{
				return image;
			}
			// DroppableLink accepts the drop when any name is an image file, but only the first
			// name is loaded.
			if (DroppableLink(dataObject) && dataObject.GetData(DataFormats.FileDrop) is Array fileNames && fileNames.Length > 0)
			{
				return GetImageFromFile(fileNames.GetValue(0) as string);
			}
			return null;
		}
		public static byte[] GetSvgDataFromDataObject(IDataObject dataObject)
		{
			if (dataObject.GetDataPresent(GlobalizationConstants.SiemensSvgData))
			{
				return dataObject.GetData(GlobalizationConstants.SiemensSvgData) as byte[];
			}
			return null;
		}
		/// <summary>
		/// Each CreateHmiImageFrom method throws on null arguments but returns null when no
		/// IImageHelperService is registered.
		/// </summary>
		public static IHmiImage CreateHmiImageFromFile(string fileName, IServiceProvider serviceProvider)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException("fileName");
			}
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}
			IImageHelperService imageHelperService = GetImageHelperService(serviceProvider);
			if (imageHelperService == null)
			{
				return null;
			}
			return imageHelperService.CreateHmiImage(fileName);
		}
		public static IHmiImage CreateHmiImageFromMetaFile(Image imageMeta, IServiceProvider serviceProvider)
		{
			if (imageMeta == null)
			{
				throw new ArgumentNullException("imageMeta");
			}
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}
			IImageHelperService imageHelperService = GetImageHelperService(serviceProvider);
			if (imageHelperService == null)
			{
				return null;
			}
			return imageHelperService.CreateHmiImage(imageMeta);
		}
		public static IHmiImage CreateHmiImageFromSvgData(byte[] svgData, IServiceProvider serviceProvider)
		{
			if (svgData == null)
			{
				throw new ArgumentNullException("svgData");
			}
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}
			IImageHelperService imageHelperService = GetImageHelperService(serviceProvider);
			if (imageHelperService == null)
			{
				return null;
			}
			return imageHelperService.CreateHmiImageFromSvgData(svgData);
		}
		/// <summary>
		/// Returns true as soon as one name passes IsValidImageFile. Drop data that is not a string
		/// array counts as no files.
		/// </summary>
		public static bool DroppableLink(IDataObject dataObject)
		{
			if (dataObject == null)
			{
				return false;
			}
			if (!(dataObject.GetData(DataFormats.FileDrop) is string[] fileNames) || fileNames.Length < 1)
			{
				return false;
			}
			for (int i = 0; i < fileNames.Length; i++)
			{
				if (FileSystemHelper.IsValidImageFile(fileNames[i]))
				{
					return true;
				}
			}
			return false;
		}
		private static Image GetImageFromFile(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return null;
			}
			Image result;
			try
			{
				if (!File.Exists(fileName))
				{
					return null;
				}
				// Image.FromFile throws OutOfMemoryException for files GDI+ cannot decode, so that
				// case yields null; other I/O errors propagate to the caller.
				result = Image.FromFile(fileName);
			}
			catch (OutOfMemoryException)
			{
				return null;
			}
			return result;
		}
		private static IImageHelperService GetImageHelperService(IServiceProvider serviceProvider)
		{
			return serviceProvider.GetService(typeof(IImageHelperService)) as IImageHelperService;
		}
		private static Image GetBitmap(Bitmap extractedBitmap)
		{
			// A bitmap that arrived as a remoting proxy is copied pixel by pixel into a local
			// Bitmap with the same size and pixel format. The caller then holds a local object
			// instead of one whose calls go through the proxy.
			if (RemotingServices.IsTransparentProxy(extractedBitmap))
			{
				Bitmap bitmap = new Bitmap(extractedBitmap.Width, extractedBitmap.Height, extractedBitmap.PixelFormat);
				for (int i = 0; i < extractedBitmap.Width; i++)
				{
					for (int j = 0; j < extractedBitmap.Height; j++)
					{
						bitmap.SetPixel(i, j, extractedBitmap.GetPixel(i, j));
					}
				}
				return bitmap;
			}
			return extractedBitmap;
		}
	}
}
