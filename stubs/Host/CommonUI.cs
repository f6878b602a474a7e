// Stand-in for the host engineering system: its drag-and-drop contracts and the data object and
// file helpers that the globalization library calls. Not the host's code.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Utah.Common.UI
{
	public interface ICustomDragDrop
	{
		void Drop(object target, string propertyName, DragDropEventArgs args, IContext snapinContext);
		void SetEffect(object target, string propertyName, ProjectMergerDragEventArgs args, IContext snapinContext);
	}

	public class DragDropEventArgs : EventArgs
	{
		public DragDropEventArgs(DragEventArgs dragEventArgs, IProjectMerger merger)
		{
			DragEventArgs = dragEventArgs;
			Merger = merger;
		}

		public DragEventArgs DragEventArgs { get; }
		public IProjectMerger Merger { get; }
	}

	public class ProjectMergerDragEventArgs : DragDropEventArgs
	{
		public ProjectMergerDragEventArgs(DragEventArgs dragEventArgs, IProjectMerger merger) : base(dragEventArgs, merger)
		{
		}

		/// <summary>Link when the target property holds a handle and something is dragged; otherwise None.</summary>
		public DragDropEffects DetermineDragDropEffect(HmiObjectHandle target, string propertyName, IList rootObjectInfos, out CanPasteResults results)
		{
			results = default(CanPasteResults);
			var owner = target.GetHmiBaseObject();
			var descriptor = owner == null ? null : TypeDescriptor.GetProperties(owner.InstanceProxy)[propertyName];
			return descriptor != null && descriptor.PropertyType == typeof(HmiObjectHandle) && rootObjectInfos.Count > 0 ? DragDropEffects.Link : DragDropEffects.None;
		}
	}

	public static class OleDataObject
	{
		public static bool HasMetafile(IDataObject dataObject) => dataObject.GetDataPresent(DataFormats.EnhancedMetafile);

		public static Metafile GetMetafile(IDataObject dataObject) => dataObject.GetData(DataFormats.EnhancedMetafile) as Metafile;
	}

	public static class FileSystemHelper
	{
		private static readonly string[] s_ImageExtensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".ico", ".emf", ".wmf", ".svg" };

		/// <summary>True for an existing file with an image extension.</summary>
		public static bool IsValidImageFile(string fileName)
		{
			return !string.IsNullOrEmpty(fileName) && File.Exists(fileName) && s_ImageExtensions.Contains(Path.GetExtension(fileName).ToLowerInvariant());
		}
	}
}
