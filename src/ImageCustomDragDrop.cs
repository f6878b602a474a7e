/*
 * Lets a property of an HMI object accept dropped images. The explicit ICustomDragDrop methods
 * forward to the virtual DoDrop and DoSetEffect, which subclasses can override. Both follow the
 * same split. When the merger reports exactly one device-specific root object, the drag is a
 * project object handed to the merger. Otherwise an image is built from the dragged file link,
 * image or SVG data through IImageHelperServiceInternal. Its handle is then written into the named
 * property of the target, which is found through GetHandleFromObject.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Common.UI;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	public class ImageCustomDragDrop : ICustomDragDrop
	{
		void ICustomDragDrop.Drop(object target, string propertyName, DragDropEventArgs args, IContext snapinContext)
		{
			DoDrop(target, propertyName, args, snapinContext);
		}
		void ICustomDragDrop.SetEffect(object target, string propertyName, ProjectMergerDragEventArgs args, IContext snapinContext)
		{
			DoSetEffect(target, propertyName, args, snapinContext);
		}
		protected virtual void DoDrop(object target, string propertyName, DragDropEventArgs args, IContext snapinContext)
		{
			if (snapinContext == null || args == null || args.Merger == null || args.DragEventArgs == null || args.DragEventArgs.Data == null)
			{
				return;
			}
			IList rootObjectInfosDeviceSpecific = args.Merger.GetRootObjectInfosDeviceSpecific(default(HmiObjectHandle), null);
			// Exactly one root object means a project object is being dragged. The merger drops it
			// on the target's handle with the drag's current effect. The image path below is
			// skipped even when no handle is found.
			if (rootObjectInfosDeviceSpecific != null && rootObjectInfosDeviceSpecific.Count == 1)
			{
				HmiObjectHandle handleFromObject = GetHandleFromObject(target);
				if (!HmiObjectHandle.IsNullOrEmpty(handleFromObject) && args.Merger is IProjectMergerDragDrop projectMergerDragDrop)
				{
					projectMergerDragDrop.DropObjects(handleFromObject, propertyName, rootObjectInfosDeviceSpecific, args.DragEventArgs.Effect);
				}
				return;
			}
			// The service is requested under IImageHelperService but used through
			// IImageHelperServiceInternal. If the registered service lacks the internal interface,
			// the drop does nothing.
			if (!(((IServiceProvider)snapinContext).GetService(typeof(IImageHelperService)) is IImageHelperServiceInternal imageHelperServiceInternal))
			{
				return;
			}
			IHmiImage hmiImage = null;
			// File links take precedence over image data, and image data over SVG bytes. Only the
			// first file link is used.
			if (imageHelperServiceInternal.IsFileLinkOnClipboard(args.DragEventArgs.Data))
			{
				string fileName = imageHelperServiceInternal.GetFileLinkFromClipboard(args.DragEventArgs.Data)[0];
				hmiImage = imageHelperServiceInternal.CreateHmiImage(fileName);
			}
			else if (imageHelperServiceInternal.IsImageOnClipboard(args.DragEventArgs.Data))
			{
				Image imageFromClipboard = imageHelperServiceInternal.GetImageFromClipboard(args.DragEventArgs.Data);
				if (imageFromClipboard != null)
				{
					hmiImage = imageHelperServiceInternal.CreateHmiImage(imageFromClipboard);
				}
			}
			else if (imageHelperServiceInternal.IsSvgDataOnClipboard(args.DragEventArgs.Data))
			{
				byte[] svgDataFromClipboard = imageHelperServiceInternal.GetSvgDataFromClipboard(args.DragEventArgs.Data);
				if (svgDataFromClipboard == null)
				{
					return;
				}
				hmiImage = imageHelperServiceInternal.CreateHmiImageFromSvgData(svgDataFromClipboard);
			}
			if (hmiImage != null)
			{
				IHmiObject hmiObject = GetHandleFromObject(target).GetHmiBaseObject();
				if (hmiObject != null)
				{
					PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(hmiObject.InstanceProxy)[propertyName];
					// The image handle is written only to a property of type HmiObjectHandle on
					// the object's instance proxy; properties of any other type are left
					// unchanged.
					if (propertyDescriptor != null && propertyDescriptor.PropertyType == typeof(HmiObjectHandle))
					{
						propertyDescriptor.SetValue(hmiObject.InstanceProxy, hmiImage.Handle);
					}
				}
			}
		}
		/// <summary>
		/// The drag effect changes only where a branch sets it. In every other case the drag keeps
		/// the effect it already carries.
		/// </summary>
		protected virtual void DoSetEffect(object target, string propertyName, ProjectMergerDragEventArgs args, IContext snapinContext)
		{
			if (args == null || args.DragEventArgs == null || args.DragEventArgs.Data == null || args.Merger == null || snapinContext == null)
			{
				return;
			}
			IList rootObjectInfosDeviceSpecific = args.Merger.GetRootObjectInfosDeviceSpecific(default(HmiObjectHandle), null);
			CanPasteResults results = default(CanPasteResults);
			if (rootObjectInfosDeviceSpecific != null && rootObjectInfosDeviceSpecific.Count == 1)
			{
				// A single root object is accepted only when it is an image. The merger then
				// decides the effect, and the paste results it reports are not used.
				if (((RootObjectInfo)rootObjectInfosDeviceSpecific[0]).Handle.HmiType == TypeResolver.Image)
				{
					HmiObjectHandle handleFromObject = GetHandleFromObject(target);
					if (!HmiObjectHandle.IsNullOrEmpty(handleFromObject))
					{
						args.DragEventArgs.Effect = args.DetermineDragDropEffect(handleFromObject, propertyName, args.Merger.GetRootObjectInfosDeviceSpecific(default(HmiObjectHandle), null), out results);
					}
				}
			}
			else
			{
				if (target is IPropertyAccess propertyAccess && propertyAccess.IsReadonly(propertyName))
				{
					args.DragEventArgs.Effect = DragDropEffects.None;
					return;
				}
				IImageHelperServiceInternal imageHelperServiceInternal = ((IServiceProvider)snapinContext).GetService(typeof(IImageHelperService)) as IImageHelperServiceInternal;
				// Link is offered for exactly one file link, or for image or SVG data. Several
				// file links with no image or SVG data leave the effect untouched.
				if (imageHelperServiceInternal != null && (imageHelperServiceInternal.GetFileLinkFromClipboard(args.DragEventArgs.Data).Count == 1 || imageHelperServiceInternal.IsImageOnClipboard(args.DragEventArgs.Data) || imageHelperServiceInternal.IsSvgDataOnClipboard(args.DragEventArgs.Data)))
				{
					args.DragEventArgs.Effect = DragDropEffects.Link;
				}
			}
		}
		/// <summary>
		/// Uses the object's own handle when it has one. Otherwise it uses the handle of the HMI
		/// object recorded on the component's IUtahSite, and it returns the null or empty handle
		/// when neither applies.
		/// </summary>
		private HmiObjectHandle GetHandleFromObject(object o)
		{
			HmiObjectHandle hmiObjectHandleFromObject = HmiObjectConstants.GetHmiObjectHandleFromObject(o);
			if (HmiObjectHandle.IsNullOrEmpty(hmiObjectHandleFromObject) && o is IComponent component && component.Site is IUtahSite utahSite && utahSite.HmiObject != null)
			{
				hmiObjectHandleFromObject = HmiObjectConstants.GetHandleFromObject(utahSite.HmiObject);
			}
			return hmiObjectHandleFromObject;
		}
	}
}
