using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation {
    /// <summary>
    /// Stores the result of a valuation.
    /// </summary>
    public struct ValidationResult {
        #region Public

        #region Properties

        /// <summary>
        /// Getter and Setter of the valuation result whether the item is valid or invalide.
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// Getter and Setter of the detailed reason why the item is invalide.
        /// </summary>
        public String InvalidReason { get; set; }

        #endregion

        #endregion
    }
}
