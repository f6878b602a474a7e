using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.UI;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	/// <summary>
	/// Creates project images through the host's image manager, and reads image payloads from
	/// clipboard or drag-and-drop data through DropImageHelper. The host registers it in the snap-in
	/// context as IImageHelperService.
	/// </summary>
	public class ImageHelperService : IImageHelperServiceInternal
	{
		private const string s_ImageFileFilter = "Image files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.ico;*.emf;*.wmf;*.svg";
		private readonly IImageManager m_ImageManager;
		public ImageHelperService(IImageManager imageManager)
		{
			m_ImageManager = imageManager;
		}
		public IHmiImage CreateHmiImage()
		{
			return m_ImageManager.CreateHmiImage();
		}
		/// <summary>
		/// Each of the three loaders returns null when the new image cannot load its content.
		/// </summary>
		public IHmiImage CreateHmiImage(string file)
		{
			IHmiImage hmiImage = CreateHmiImage();
			return hmiImage.LoadImageFromFile(file) ? hmiImage : null;
		}
		public IHmiImage CreateHmiImage(Image image)
		{
			IHmiImage hmiImage = CreateHmiImage();
			return hmiImage.LoadImageFromImage(image) ? hmiImage : null;
		}
		public IHmiImage CreateHmiImageFromSvgData(byte[] svgData)
		{
			IHmiImage hmiImage = CreateHmiImage();
			return hmiImage.LoadImageFromSvgText(Encoding.UTF8.GetString(svgData)) ? hmiImage : null;
		}
		/// <summary>
		/// Lets the user pick a new picture. The given image comes back on cancel or when the chosen
		/// file cannot be loaded.
		/// </summary>
		public IHmiImage EditHmiImage(IHmiImage hmiImage)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = s_ImageFileFilter;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					return CreateHmiImage(openFileDialog.FileName) ?? hmiImage;
				}
			}
			return hmiImage;
		}
		bool IImageHelperServiceInternal.IsImageOnClipboard(IDataObject dataObject)
		{
			return DropImageHelper.GetImageFromDataObject(dataObject) != null;
		}
		Image IImageHelperServiceInternal.GetImageFromClipboard(IDataObject dataObject)
		{
			return DropImageHelper.GetImageFromDataObject(dataObject);
		}
		bool IImageHelperServiceInternal.IsSvgDataOnClipboard(IDataObject dataObject)
		{
			return DropImageHelper.GetSvgDataFromDataObject(dataObject) != null;
		}
		byte[] IImageHelperServiceInternal.GetSvgDataFromClipboard(IDataObject dataObject)
		{
			return DropImageHelper.GetSvgDataFromDataObject(dataObject);
		}
		bool IImageHelperServiceInternal.IsFileLinkOnClipboard(IDataObject dataObject)
		{
			return DropImageHelper.DroppableLink(dataObject);
		}
		/// <summary>
		/// Never null: SetEffect reads Count on the result without a check.
		/// </summary>
		IList<string> IImageHelperServiceInternal.GetFileLinkFromClipboard(IDataObject dataObject)
		{
			string[] fileNames = dataObject.GetData(DataFormats.FileDrop) as string[] ?? new string[0];
			return fileNames.Where(FileSystemHelper.IsValidImageFile).ToList();
		}
	}
}
