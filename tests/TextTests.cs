/*
 * Checks three globalization helpers: which tag data type names FormattedTextTagDataTypeHelper
 * offers for each display type, whether a tag's data type counts as valid on its device, and how
 * DefaultTextCategoryProvider reads a text category from a property attribute. TypesFor joins the
 * returned group's names with commas, so each case compares a single string. Tag builds a tag on a
 * device that supports only Int16 and Real.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;
using Siemens.Welrator.Hmi.Utah.Globalization.TextCategory;
using Siemens.Welrator.Hmi.Utah.Tag;
using Xunit;

namespace Globalization.Tests
{
	public class TextTests
	{
		/// <summary>
		/// Shared prefix for rows whose list starts with all integer and real types in this order.
		/// </summary>
		private const string s_Numeric = "Int17,Int18,Int20,Int24,Int33,Int34,Int36,Int40,Real4,Real8";

		private static string TypesFor(DisplayType displayType)
		{
			// An unknown display type yields null, which TypesFor passes on instead of joining.
			var group = (DataTypeGroup)FormattedTextTagDataTypeHelper.GetTagDataTypesForDisplayType(new DataTypeGroupHelper(), displayType);
			return group == null ? null : string.Join(",", group.Names);
		}

		[Fact]
		public void DefaultDisplayTypeAllowsIntegersAndTheOtherScalarTypes()
		{
			// The whole joined string must match, so the helper's order of names matters as well
			// as which names appear.
			Assert.Equal("Int17,Int33,Int18,Int34,Int20,Int36,Int24,Int40,Bool,Real4,Real8,DateTime512,TimeOfDay,Int34", TypesFor(DisplayType.Default));
		}

		[Theory]
		[InlineData(DisplayType.Automatic, s_Numeric + ",Bool,String,Date,Time,DateTime,TimeOfDay")]
		[InlineData(DisplayType.Numeric, s_Numeric + ",Bool")]
		[InlineData(DisplayType.Int16, "Int17,Int18,Int20,Int24,Bool,Real4,Real8,DateTime512,TimeOfDay")]
		[InlineData(DisplayType.Int32, s_Numeric + ",Bool,DateTime512,TimeOfDay")]
		[InlineData(DisplayType.TimeOfDay, s_Numeric + ",Bool,DateTime512,TimeOfDay")]
		[InlineData(DisplayType.Float, "Real4")]
		[InlineData(DisplayType.Double, "Real8")]
		[InlineData(DisplayType.String, "String")]
		[InlineData(DisplayType.Date, "Date,Time,DateTime")]
		[InlineData(DisplayType.Time, "Date,Time,DateTime")]
		[InlineData(DisplayType.DateTime, "Date,Time,DateTime")]
		[InlineData((DisplayType)99, null)]
		public void EachDisplayTypeGetsTheTypesItsCaseLists(DisplayType displayType, string expected)
		{
			Assert.Equal(expected, TypesFor(displayType));
		}

		[Fact]
		public void NullHelperIsRefused()
		{
			Assert.Throws<ArgumentNullException>(() => FormattedTextTagDataTypeHelper.GetTagDataTypesForDisplayType(null, DisplayType.Default));
		}

		private static HmiObject Tag(string dataType, object manager)
		{
			var device = new HmiObject("HmiDevice");
			device["SupportedDataTypes"] = new List<string> { "Int16", "Real" };
			var tag = new HmiObject("Siemens.Welrator.Hmi.Utah.Tag.HmiTag") { Device = device, Manager = manager };
			tag["DataType"] = dataType;
			return tag;
		}

		[Fact]
		public void DataTypeSupportedByTheDeviceIsValid()
		{
			Assert.True(FormattedTextTagDataTypeHelper.IsDataTypeValidOnDevice(Tag("Real", new HmiTagManager())));
		}

		[Fact]
		public void DataTypeValidityBranches()
		{
			// String is not in the device's list. With an HmiTagManager that gives false, a
			// manager of another type is accepted without the device check, and a null tag throws.
			Assert.False(FormattedTextTagDataTypeHelper.IsDataTypeValidOnDevice(Tag("String", new HmiTagManager())));
			Assert.True(FormattedTextTagDataTypeHelper.IsDataTypeValidOnDevice(Tag("String", new object())));
			Assert.Throws<ArgumentNullException>(() => FormattedTextTagDataTypeHelper.IsDataTypeValidOnDevice(null));
		}

		private class AlarmOwner
		{
			[HmiTextCategory("AlarmText")]
			public string Text { get; set; }

			public string Plain { get; set; }
		}

		[Fact]
		public void TextCategoryIsReadFromThePropertyAttribute()
		{
			Assert.Equal("AlarmText", new DefaultTextCategoryProvider().GetTextCategoryName(typeof(AlarmOwner), "Text"));
		}

		[Fact]
		public void PropertyWithoutCategoryIsRefused()
		{
			// Without an HmiTextCategory attribute the lookup throws, naming propertyName as the
			// offending parameter.
			var error = Assert.Throws<ArgumentException>(() => new DefaultTextCategoryProvider().GetTextCategoryName(typeof(AlarmOwner), "Plain"));
			Assert.Equal("propertyName", error.ParamName);
		}
	}
}
