using Siemens.Automation.DataExchange;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Turns imported field info text back into fields of an IHmiText for a device. Each Resolve
    /// overload adds one argument: the culture name, then whether the text was just created. The
    /// bool result reports success, and problems are written to log.
    /// </summary>
    public interface IImportGenerator
    {
        /// <summary>
        /// Resolves the specified field info text.
        /// </summary>
        /// <param name="fieldInfoText">The field info text.</param>
        /// <param name="text">The text.</param>
        /// <param name="hmiText">The HMI text.</param>
        /// <param name="device">The device.</param>
        /// <param name="log">The log.</param>
        bool Resolve(string fieldInfoText, string text, IHmiText hmiText, IHmiObject device, IMassDataHandlerLogging log );

        /// <summary>
        /// Resolves the specified field info text.
        /// </summary>
        /// <param name="fieldInfoText">The field info text.</param>
        /// <param name="text">The text.</param>
        /// <param name="hmiText">The HMI text.</param>
        /// <param name="device">The device.</param>
        /// <param name="log">The log.</param>
        /// <param name="cultureName">Name of the culture.</param>
        bool Resolve( string fieldInfoText, string text, IHmiText hmiText, IHmiObject device, IMassDataHandlerLogging log, string cultureName );

        /// <summary>
        /// Resolves the specified field info text.
        /// </summary>
        /// <param name="fieldInfoText">The field info text.</param>
        /// <param name="text">The text.</param>
        /// <param name="hmiText">The HMI text.</param>
        /// <param name="device">The device.</param>
        /// <param name="log">The log.</param>
        /// <param name="cultureName">Name of the culture.</param>
        /// <param name="isTextFirstCreated">Is text first created</param>
        bool Resolve( string fieldInfoText, string text, IHmiText hmiText, IHmiObject device, IMassDataHandlerLogging log, string cultureName, bool isTextFirstCreated);

        /// <summary>
        /// Builds the resolved text from formattedTextXml, looking up fields by their int key in
        /// fieldInfos.
        /// </summary>
        string ResolveText( string formattedTextXml, Dictionary<int, IFieldInfo> fieldInfos );
    }
}
