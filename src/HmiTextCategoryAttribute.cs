using System;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class HmiTextCategoryAttribute : Attribute
	{
		private string m_textCategory;
		public string TextCategory => m_textCategory;
		/// <summary>
		/// The category string is stored exactly as passed, including null.
		/// </summary>
		public HmiTextCategoryAttribute(string textCategory)
		{
			m_textCategory = textCategory;
		}
	}
}
