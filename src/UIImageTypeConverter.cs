using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Converter for Image elements
    /// </summary>
    public class UIImageTypeConverter : HmiObjectHandleTypeConverter
    {
        ///<summary>
        /// Returns whether this converter can convert the object to the specified type, 
        /// using the specified context. 
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // String is accepted so the designer can show a name, and HmiObjectHandle so a stored
            // reference can pass through unchanged; Image and Bitmap are produced from a handle.
            if (destinationType == typeof(string)
                || destinationType == typeof(Image)
                || destinationType == typeof(System.Drawing.Bitmap)
                || destinationType == typeof(HmiObjectHandle))
                return true;
            else
                return base.CanConvertTo(context, destinationType);
        }

        ///<summary>
        /// Returns whether this converter can convert an object of the given type to the type of this converter, 
        /// using the specified context. 
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="sourceType">A Type that represents the type you want to convert from.</param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(Image) ||
                sourceType == typeof(System.Drawing.Bitmap))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        ///<summary>
        /// Converts the given object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">A CultureInfo. If null is passed, the current culture is assumed.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
        /// <returns>An Object that represents the converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (context == null)
                throw new ArgumentNullException("context");

            // A handle is asked for: an image is looked up in the owning object's property table,
            // a handle is returned as is, and anything else becomes the empty handle.
            if (destinationType == typeof(HmiObjectHandle))
            {
                if (value is Image)
                {
                    return ConvertFrom(context, culture, value);
                }
                if (value is HmiObjectHandle)
                {
                    return value;
                }
                return HmiObjectHandle.Empty;
            }

            if (destinationType == typeof(Image))
            {
                if (value is HmiObjectHandle)
                {
                    var imageHandle = value as HmiObjectHandle;
                    // An empty handle never yields a picture, so the designer gets null.
                    if (!imageHandle.IsEmpty)
                    {
                        // The owner is either the edited object itself or, for a designer
                        // component, the object behind its site; without an owner there is no
                        // device or size to render for.
                        var hmiObject = context.Instance as IHmiObject;
                        if (hmiObject == null)
                        {
                            var component = context.Instance as IComponent;
                            var instance = component?.Site as IUtahSite;
                            if (instance != null)
                                hmiObject = instance.HmiObject;
                        }
                        if (hmiObject != null)
                        {
                            return UIImageTypeConverter.GetImageFromHandle(hmiObject, imageHandle);
                        }
                    }
                }
                // Null is returned for a non-handle value, an empty handle or an owner that cannot
                // be found.
                return null;
            }

            if (destinationType == typeof(System.Drawing.Bitmap))
            {
                // Goes through the Image branch and casts, so an image that is not a Bitmap comes
                // back as null.
                return ConvertTo(context, culture, value, typeof(Image)) as System.Drawing.Bitmap;
            }

            // for string type just return Undefined or the filename of the image
            if (destinationType == typeof(string))
            {
                // A string is taken to be the name already and is passed back unchanged.
                if (value is string)
                    return value;

                var hmiImage = HmiObjectConstants.GetHmiObjectFromObject(value);
                // look for image name 
                if (hmiImage != null)
                    return hmiImage.Name;

                // Null values and values without an object both show the undefined text.
                return GetUndefinedString(context, culture);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        ///<summary>
        /// Used by the ConvertFrom implementations to actually convert from 
        /// given value without parameter checks done by the base class methods.
        /// </summary>
        protected override object DoConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, out HmiMultiLanguageString invalidReason)
        {
            invalidReason = null;

            if (value == null)
                throw new ArgumentNullException("value");
            if (context == null)
                throw new ArgumentNullException("context");

            // An image is never decoded: the handle already stored under the edited property's
            // name is returned instead.
            if (value is Image)
            {
                var hmiObject = context.Instance as IPropertyTable;
                if (hmiObject == null)
                {
                    var component = context.Instance as IComponent;
                    var utahSite = component?.Site as IUtahSite;
                    if (utahSite != null)
                    {
                        hmiObject = utahSite.HmiObject as IPropertyTable;
                    }
                }
                if (hmiObject != null)
                {
                    // If that property holds something other than a handle, the result is null,
                    // not the empty handle.
                    return hmiObject[context.PropertyDescriptor.Name] as HmiObjectHandle;
                }
                return HmiObjectHandle.Empty;
            }

            return base.DoConvertFrom(context, culture, value, out invalidReason);
        }

        /// <summary>
        /// Renders the image behind a handle for a screen or a screen item; any other owner type
        /// gets null.
        /// </summary>
        private static Image GetImageFromHandle(IHmiObject hmiObject, HmiObjectHandle imageHandle)
        {
            Image image = null;
            // Only image handles are rendered; handles of other types give null.
            if (imageHandle.HmiType != TypeResolver.Image)
                return null;

            // A deleted image is shown as the manager's invalid image; without an image manager
            // the code falls through to the lookup below.
            if (imageHandle.IsDeleted && hmiObject.Context != null)
            {
                var imageManager = ((IExtendedServiceProvider) hmiObject.Context).ManagerHost[TypeResolver.Image] as IImageManager;
                if (imageManager != null)
                    return imageManager.GetDefaultImage(DefaultImageType.Invalid);
            }

            var comImage = imageHandle.GetHmiBaseObject() as IHmiImage;
            // Only a live image object is rendered; a missing or deleted one gives null.
            if (comImage is IHmiObjectState && !((IHmiObjectState) comImage).IsDeleted)
            {
                // Image BLMO
                var hmiPropertyTable = hmiObject as IPropertyTable;
                if (hmiObject.HmiType == TypeResolver.Screen)
                {
                    // Image for Device
                    var deviceSizeObject = hmiPropertyTable["Size"];
                    // A screen without a Size value gets null.
                    if (deviceSizeObject is Size)
                    {
                        var deviceSize = (Size) deviceSizeObject;
                        var camouflageColor = Color.FromArgb(255, 255, 255, 255);
                        var maxSize = ((ISize) comImage).MaxSize();
                        // get the smallest image to the screen size
                        if (maxSize.Width * maxSize.Height > deviceSize.Height * deviceSize.Width)
                        {
                            // resized image scales the bitmap with maximum of size
                            image = comImage.GetRuntimeImage(hmiObject.Device, deviceSize, camouflageColor);
                        }
                        else
                        {
                            // native image takes the stored size
                            image = comImage.GetRuntimeImage(hmiObject.Device, maxSize, camouflageColor);
                        }
                    }
                    return image;
                }
                if (hmiObject.HmiType == TypeResolver.ScreenItem)
                {
                    // Image for ScreenItem
                    var width = hmiPropertyTable["Width"];
                    var height = hmiPropertyTable["Height"];
                    // Without integer Width and Height, nothing is rendered and the result is
                    // null.
                    if (width is int && height is int)
                    {
                        var itemSize = new Size((int) width, (int) height);
                        Color camouflageColor;
                        // Background defaults to opaque white when the item has no BackColor.
                        if (hmiPropertyTable["BackColor"] is Color)
                            camouflageColor = (Color) hmiPropertyTable["BackColor"];
                        else
                            camouflageColor = Color.FromArgb(255, 255, 255, 255);

                        var useTransparentColor = hmiPropertyTable["UseTransparentColor"];
                        var transparentColor = hmiPropertyTable["TransparentColor"];
                        // An enabled transparent colour overrides the background colour.
                        if (useTransparentColor != null && useTransparentColor is bool && (bool) useTransparentColor &&
                            transparentColor != null && transparentColor is Color)
                            camouflageColor = (Color) transparentColor;

                        // Priority order: FitToLargest, then AutoSizing, then the container
                        // subtypes, then the item size.
                        var fitToLargest = hmiPropertyTable["FitToLargest"];
                        if (fitToLargest != null && fitToLargest is bool && (bool) fitToLargest)
                        {
                            image = comImage.GetRuntimeImage(hmiObject.Device, camouflageColor);
                        }
                        else if (hmiPropertyTable["AutoSizing"] != null)
                        {
                            // This cast assumes AutoSizing holds an AutoSizingType whenever it is
                            // set; any other value type throws here.
                            if ((AutoSizingType) hmiPropertyTable["AutoSizing"] == AutoSizingType.None)
                            {
                                // native image takes the stored size
                                image = comImage.GetRuntimeImage(hmiObject.Device, camouflageColor);
                            }
                            else
                            {
                                // resized image scales the bitmap with itemSize
                                image = comImage.GetRuntimeImage(hmiObject.Device, itemSize, camouflageColor);
                            }
                        }
                        else if (hmiObject.PeSubType == "DotNetContainer" || hmiObject.PeSubType == "ActiveXContainer")
                        {
                            // These containers get the image at its stored size.
                            image = comImage.GetRuntimeImage(hmiObject.Device, camouflageColor);
                        }
                        else
                        {
                            image = comImage.GetRuntimeImage(hmiObject.Device, itemSize, camouflageColor);
                        }
                    }
                }
            }
            return image;
        }
    }
}
