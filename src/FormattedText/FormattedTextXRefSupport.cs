using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FormattedText.Compression;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
	/// <summary>
	/// Combines the parser and the generator for providing CrossReference support.
	/// </summary>
	public static class FormattedTextXRefSupport
	{
		/// <summary>
		/// const string ReleaseManagementServiceId
		/// </summary>
		private const string s_ReleaseManagementServiceId = "Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService";

		/// <summary>
		/// Returns a dictionary containing all CoreObjects referenced by the formatted text and their amount of references. Only complex objects are regarded,
		/// primitves are not considered in the ObjectFrameop fields ICoreProperty and ICoreList
		/// </summary>
		/// <param name="coreText">The text including the formatted text</param>
		/// <returns>A dictionary containing all CoreObjects referenced by the formatted text and their amount of references.</returns>
		public static IDictionary<ICoreObject,int> CountOfUsings(ICoreText coreText)
		{
			if (coreText == null)
				throw new ArgumentNullException("coreText");

			// Unformatted texts give null, not an empty dictionary; callers must check this.
			if ((coreText.Category.GetAttributeSet(typeof(ICoreTextCategory)) as ICoreTextCategory).IsFormatted)
			{
				var formattedTextGenerator = new CountOfUsingsGenerator((ICoreObject)coreText);
				GenerateCountOfUsings(coreText, formattedTextGenerator);
				return formattedTextGenerator.CountOfUsings;
			}
			// Null here means the text is unformatted, not that it has no references.
			return null;
		}

		/// <summary>
		/// Returns a dictionary containing all ProcessValue names used within the alarm and their amount of references. Only those in TextLists are regarded.
		/// </summary>
		/// <param name="coreText">The text including the formatted text</param>
		/// <returns>A dictionary containing all process value name used within the alarm and their amount of references.</returns>
		public static IDictionary<string, int> CountOfUsingsProcessValues(ICoreText coreText)
		{
			if (coreText == null)
				throw new ArgumentNullException("coreText");

			// Unlike the reference count, this runs without checking whether the category is
			// formatted.
			var formattedTextGenerator = new CountOfUsingsProcessValuesGenerator();
			GenerateCountOfUsings(coreText, formattedTextGenerator);
			return formattedTextGenerator.CountOfUsings;
		}

		/// <summary>
		/// Method which uses the FormattedTextParser to walk through the formatted text.
		/// </summary>
		/// <param name="coreText">The ICoreText containing the formatted text</param>
		/// <param name="generator">The generator to be used for generating the count of usings of the references in the FormattedCoreText.</param>
		private static void GenerateCountOfUsings(ICoreText coreText, IFormattedTextGenerator generator)
		{
			// The working context supplies both the parser and the release management service.
			IWorkingContext workingContext = ((IWorkingContextProvider)(coreText as ICoreObject).GetCoreService(typeof(IWorkingContextProvider))).WorkingContext;

			var parser = new FormattedTextParser(workingContext);

			// uncompress any FTML stuff to provide a valid DOM document
			var compression = FtmlCompressionFactory.GetStrategy(
			// take the given compatibility version
			(workingContext.DlcManager.Load(s_ReleaseManagementServiceId) as IReleaseManagementService).ProjectCompatibilityVersion);

			// The parser calls the generator for each fragment and field; all counts gather in the
			// generator.
			parser.Parse(compression.Unpack(coreText.FormattedDefaultText), generator);
		}
	}
}
