using System;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	/// <summary>
	/// Marks a text property whose characters are restricted; read through
	/// IHmiText.HmiTextCharacterRestriction.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class HmiTextCharacterRestrictionAttribute : Attribute
	{
	}
}
