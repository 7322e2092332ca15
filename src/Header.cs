using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Header text shown above a part of the form
	/// </summary>
	[
	Serializable
	]
	public class Header : FormField
	{
		private string m_sText = string.Empty;

		public Header()
		{
		}

		public Header(string sName, string sText)
		  : base(sName)
		{
			m_sText = sText;
		}

		public override string ToString()
		{
			// A header has no name as a rule, so the tree shows its text, as it does a radio's.
			return m_sText;
		}

		[
		Description("Header text.")
		]
		public string Text
		{
			get{return m_sText;}
			set{m_sText=value;}
		}

		public override bool IsValidElement()
		{
			// A header needs no name, so an empty one is valid; a given name must still be one
			// identifier.
			return Name.Length == 0 || base.IsValidElement();
		}
	}
}
