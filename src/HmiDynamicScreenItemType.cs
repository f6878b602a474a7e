namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Specifies an enumeration for screen items that can control their dynamic content.
    /// </summary>
    public enum HmiDynamicScreenItemType
    {
        /// <summary>Not set</summary>
        None = 0,
        /// <summary>BLMO loaded as Com7NetControl</summary>
        CustomControl = 1,
        /// <summary>BLMO loaded as CRepresentationSvgSymbol contained in a PictureRepresentationAsGraphic</summary>
        SvgSymbol = 2,
        /// <summary>BLMO loaded as SVGObj(ects) in PictureRepresentationAsGraphic</summary>
        SvgWidget = 3
    }
}
