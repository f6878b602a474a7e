/*
 * Tests how formatted alarm text is read: FormattedTextXRefSupport counting referenced objects and
 * process value fields, FormattedTextParser walking text fragments and fields in document order
 * through a generator, and the two discrete alarm tables that map between indices, process value
 * block ids, domain types and tag names. Text builds each text with its own working context and
 * two references, so a field with ref='0' points at m_First and ref='1' at m_Second.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;
using Xunit;

namespace Globalization.Tests
{
	public class FormattedTextTests
	{
		private readonly CoreObject m_First = new CoreObject();
		private readonly CoreObject m_Second = new CoreObject();

		/// <summary>
		/// isFormatted picks the text category; a category that is not formatted makes
		/// CountOfUsings return null. The body is wrapped in a body element before the text stores
		/// it.
		/// </summary>
		private CoreText Text(string body, bool isFormatted = true)
		{
			var workingContext = new WorkingContext();
			workingContext.Dlcs.Register("Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService", new ReleaseManagementService());
			var text = new CoreText(new CoreTextCategory(isFormatted), "<body>" + body + "</body>");
			text.AddCoreService(typeof(IWorkingContextProvider), workingContext);
			// The order of adding fixes the reference indices: m_First is 0, m_Second is 1.
			text.GetRelation("References").Add(m_First);
			text.GetRelation("References").Add(m_Second);
			return text;
		}

		/// <summary>
		/// ref 0 appears twice and ref 1 once, giving m_First 2 and m_Second 1.
		/// </summary>
		[Fact]
		public void CountOfUsingsCountsEachReferencedObject()
		{
			var counts = FormattedTextXRefSupport.CountOfUsings(Text("Level <field ref='0'/> of <field ref='1'/> and <field ref='0'/>"));
			Assert.Equal(new Dictionary<ICoreObject, int> { { m_First, 2 }, { m_Second, 1 } }, counts);
		}

		[Fact]
		public void CountOfUsingsBranches()
		{
			// A field with ref 0 and subref 1 counts each object once.
			Assert.Equal(new Dictionary<ICoreObject, int> { { m_First, 1 }, { m_Second, 1 } }, FormattedTextXRefSupport.CountOfUsings(Text("<field ref='0' subref='1'/>")));
			// ref 7 is past the two references and the second field has no ref, so nothing is
			// counted and the result is empty, not null.
			Assert.Empty(FormattedTextXRefSupport.CountOfUsings(Text("<field ref='7'/><field domain='ProcessValue1'/>")));
			Assert.Null(FormattedTextXRefSupport.CountOfUsings(Text("<field ref='0'/>", false)));
			Assert.Throws<ArgumentNullException>(() => FormattedTextXRefSupport.CountOfUsings(null));
		}

		/// <summary>
		/// Counts are keyed by process value tag name rather than by object: domain ProcessValue3
		/// becomes ProcessValueTag3, counted twice, and ProcessValue1 becomes ProcessValueTag1,
		/// counted once.
		/// </summary>
		[Fact]
		public void CountOfUsingsProcessValuesCountsAlarmFields()
		{
			var counts = FormattedTextXRefSupport.CountOfUsingsProcessValues(Text("<field ref='0' domain='ProcessValue3'/> at <field ref='1' domain='ProcessValue1'/>, <field ref='0' domain='ProcessValue3'/>"));
			Assert.Equal(new Dictionary<string, int> { { "ProcessValueTag3", 2 }, { "ProcessValueTag1", 1 } }, counts);
		}

		/// <summary>
		/// ref -1, a text list domain, an unknown domain name and a field without ref are each left
		/// out, giving an empty dictionary; null text throws.
		/// </summary>
		[Fact]
		public void CountOfUsingsProcessValuesSkipsUncountedFields()
		{
			var counts = FormattedTextXRefSupport.CountOfUsingsProcessValues(Text("<field ref='-1' domain='ProcessValue2'/><field ref='0' domain='TextListDEXForPV2'/><field ref='0' domain='Bogus'/><field domain='ProcessValue2'/>"));
			Assert.Empty(counts);
			Assert.Throws<ArgumentNullException>(() => FormattedTextXRefSupport.CountOfUsingsProcessValues(null));
		}

		/// <summary>
		/// Writes fragments in square brackets and fields in braces with their link and domain, so
		/// the parse result shows what the parser passed on and in which order.
		/// </summary>
		private sealed class RecordingGenerator : IFormattedTextGenerator
		{
			public string GenerateFragment(IFormatStyle format, string plainText) => "[" + plainText + "]";

			public string GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo)
			{
				// No link gives '-'; otherwise reference index, a slash and subreference index,
				// where a missing side leaves its place empty, as in '2/' or '/1'.
				var link = fieldInfo.Link == null ? "-" : (fieldInfo.Link.Reference?.Index + "/" + fieldInfo.Link.Subreference?.Index);
				return "{" + link + " " + fieldInfo.FieldInfoDomainType + "}";
			}
		}

		/// <summary>
		/// Expected trace: a and b, though nested in p and b elements, become [a][b]; the field
		/// with ref 2 gives {2/ ProcessValue4} and its inner text and nested field are not passed
		/// on; subref 1 with domain Nope gives {/1 UnknownDomain}; domain '3' without a link gives
		/// {- UnknownDomain}; the trailing c gives [c]. Index 2 is reported even though this
		/// working context holds no references.
		/// </summary>
		[Fact]
		public void ParserWalksFragmentsAndFieldsInOrder()
		{
			var ftml = new XmlDocument();
			ftml.LoadXml("<body><p>a<b>b</b></p><field ref='2' domain='ProcessValue4'>hidden<field ref='9'/></field><field subref='1' domain='Nope'/><field domain='3'/>c</body>");
			var result = new FormattedTextParser(new WorkingContext()).Parse(ftml, new RecordingGenerator());
			Assert.Equal("[a][b]{2/ ProcessValue4}{/1 UnknownDomain}{- UnknownDomain}[c]", result);
		}

		/// <summary>
		/// Round trip of the first table for indices 0 to 9; for i = 2, index 2, ProcessValue3,
		/// block TextListDEXFORPV3 and name ProcessValueTag3 all map to one another.
		/// </summary>
		[Fact]
		public void DiscreteAlarmMappingsConvertToEachOther()
		{
			for (int i = 0; i < 10; i++)
			{
				var domainType = HmiDiscreteAlarmFieldInfoMapping.GetDomainTypeFromIndex(i);
				// Block id names spell FOR in capitals while DomainType names use For; Enum.Parse
				// matches case by default, so the strings must stay as written.
				var blockId = (AlarmTextBlockIds)Enum.Parse(typeof(AlarmTextBlockIds), "TextListDEXFORPV" + (i + 1));
				Assert.Equal((DomainType)Enum.Parse(typeof(DomainType), "ProcessValue" + (i + 1)), domainType);
				Assert.Equal(domainType, HmiDiscreteAlarmFieldInfoMapping.GetDomainTypeFromProcessValue(blockId));
				Assert.Equal(i, HmiDiscreteAlarmFieldInfoMapping.GetIndexFromProcessValue(blockId));
				Assert.Equal(i, HmiDiscreteAlarmFieldInfoMapping.GetIndexFromDomainType(domainType));
				var name = HmiDiscreteAlarmFieldInfoMapping.GetProcessValueNameFromDomainType(domainType);
				Assert.Equal("ProcessValueTag" + (i + 1), name);
				Assert.Equal(domainType, HmiDiscreteAlarmFieldInfoMapping.GetDomainTypeFromProcessValueName(name));
			}
		}

		[Fact]
		public void DiscreteAlarmMappingUnknownInputs()
		{
			// 10 is one past the last index and 99 names no block id; TextListDEXForPV1 and
			// ProcessValueXTag1 belong to the text list table, so this table gives -1 and null for
			// them.
			Assert.Equal(DomainType.UnknownDomain, HmiDiscreteAlarmFieldInfoMapping.GetDomainTypeFromIndex(10));
			Assert.Equal(DomainType.UnknownDomain, HmiDiscreteAlarmFieldInfoMapping.GetDomainTypeFromProcessValue((AlarmTextBlockIds)99));
			Assert.Equal(-1, HmiDiscreteAlarmFieldInfoMapping.GetIndexFromProcessValue((AlarmTextBlockIds)99));
			Assert.Equal(-1, HmiDiscreteAlarmFieldInfoMapping.GetIndexFromDomainType(DomainType.TextListDEXForPV1));
			Assert.Equal(DomainType.UnknownDomain, HmiDiscreteAlarmFieldInfoMapping.GetDomainTypeFromProcessValueName("ProcessValueTag11"));
			Assert.Null(HmiDiscreteAlarmFieldInfoMapping.GetProcessValueNameFromDomainType(DomainType.ProcessValueXTag1));
		}

		/// <summary>
		/// The bool picks the domain family: true gives TextListDEXForPV(i+1), false gives
		/// ProcessValueXTag(i+1); both map back to index i, and a block id maps into either family
		/// by the same bool.
		/// </summary>
		[Fact]
		public void TextlistMappingCoversBothTables()
		{
			for (int i = 0; i < 10; i++)
			{
				var blockId = (AlarmTextBlockIds)Enum.Parse(typeof(AlarmTextBlockIds), "TextListDEXFORPV" + (i + 1));
				var textlist = HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromIndex(i, true);
				var tag = HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromIndex(i, false);
				Assert.Equal((DomainType)Enum.Parse(typeof(DomainType), "TextListDEXForPV" + (i + 1)), textlist);
				Assert.Equal((DomainType)Enum.Parse(typeof(DomainType), "ProcessValueXTag" + (i + 1)), tag);
				Assert.Equal(textlist, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromProcessValue(blockId, true));
				Assert.Equal(tag, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromProcessValue(blockId, false));
				Assert.Equal(i, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetIndexFromProcessValue(blockId));
				Assert.Equal(i, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetIndexFromDomainType(textlist));
				Assert.Equal(i, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetIndexFromDomainType(tag));
			}
		}

		[Fact]
		public void TextlistMappingUnknownInputs()
		{
			// Index -1 and block id 99 give UnknownDomain whichever family is asked; ProcessValue1
			// belongs to the first table, so its index here is -1.
			Assert.Equal(DomainType.UnknownDomain, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromIndex(-1, true));
			Assert.Equal(DomainType.UnknownDomain, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromProcessValue((AlarmTextBlockIds)99, true));
			Assert.Equal(DomainType.UnknownDomain, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetDomainTypeFromProcessValue((AlarmTextBlockIds)99, false));
			Assert.Equal(-1, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetIndexFromProcessValue((AlarmTextBlockIds)99));
			Assert.Equal(-1, HmiDiscreteAlarmWithTextlistFieldInfoMapping.GetIndexFromDomainType(DomainType.ProcessValue1));
		}
	}
}
