/*
 * Attribute for classes that carries one default text string, fixed in the constructor and read
 * through DefaultValue.
 */
using System;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DefaultTextValueAttribute : Attribute
	{
		private string m_defaultValue;
		public string DefaultValue => m_defaultValue;
		public DefaultTextValueAttribute(string defaultValue)
		{
			m_defaultValue = defaultValue;
		}
	}
}
