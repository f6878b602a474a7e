namespace Siemens.Welrator.Hmi.Utah.Globalization {
    /// <summary>
    /// Constants neccessary because the hmi does not deliver the correct
    /// constants with the reference property
    /// </summary>
    public static class HmiTextConstants {
        

        /// <summary>
        /// Needs to be named and implemented seperately
        /// </summary>
        public const string ReferencePropertyAdapter = "Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter";

    }
}
