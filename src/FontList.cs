using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Globalization {
    /// <summary>
    /// Callback receiving a new font list together with user data.
    /// </summary>
    public delegate void FontListCallback(IHmiObject newFontlist, object userData);

    /// <summary>
    /// An interface to the fontlist for createing a fontlist.
    /// </summary>
    public interface IFontListDlc {
        /// <summary>
        /// Gets an existing FontList or creates a new one if it doesn't exist.
        /// For creation of a fontlist pass a map containing all fonts and their index 
        /// within the target document. In this case target should be valid so that it can
        /// be checked for an already existing fontlist.
        /// A fontlist is considered to be equal in case that it uses the same fonts in the
        /// same order. Only index-based checking is performed.
        /// </summary>
        /// <param name="coreTarget">
        /// Target object containing the formatted text and (in case of Textlists) the fontlist property.
        /// In case that fonts are added to a fontlist the target must be in edit stats and is nessecary to check whether
        /// a fontlist already exists. The created fontlist will be set to the target property (for Textlist target).
        /// </param>
        /// <param name="fontIdTable">
        /// Dictionary containing the fonts and their index within the document.
        /// The fonts are stored by their FormattedText font index as key and the font name as a value.
        /// </param>
        /// <returns>
        /// A reference to the path of the fontlist resource or the ICoreObject for formatted texts.
        /// </returns>
        ICoreObject GetOrCreateFontList(ICoreObject coreTarget, IDictionary<int, string> fontIdTable);

        /// <summary>
        /// Finds a FontList for given font name table at a specific core target
        /// </summary>
        /// <param name="coreTarget">
        /// Target object containing the formatted text and (in case of Textlists) the fontlist property.
        /// In case that fonts are added to a fontlist the target must be in edit stats and is nessecary to check whether
        /// a fontlist already exists. The created fontlist will be set to the target property (for Textlist target).
        /// </param>
        /// <param name="fontIdTable">
        /// Dictionary containing the fonts and their index within the document.
        /// The fonts are stored by their FormattedText font index as key and the font name as a value.
        /// </param>
        /// <returns>
        /// A reference to the path of the fontlist resource or the ICoreObject for formatted texts.
        /// </returns>
        ICoreObject FindFontList(ICoreObject coreTarget, IDictionary<int, string> fontIdTable);    
    }


    /// <summary>
    /// Callback interface for getting a fontlist BLMO
    /// </summary>
    public interface IFontListBLMO {
        /// <summary>
        /// Gets a fontlist BLMO
        /// </summary>
        /// <param name="blmoTypeId">BLMO type Id</param>
        /// <param name="container">container object implementing the ITextContainer</param>
        /// <param name="fontList">fontlist object</param>
        /// <param name="relationString">path to the fontlist</param>
        /// <returns>a fontlist BLMO</returns>
        IBusinessLogicManagedObject GetFontListBLMO(short blmoTypeId, IHmiObject container, IHmiObject fontList, string relationString);
    }
}
