/*
 * Holds a raw block of HTML as a form element. Its Name and Title are hidden from the property
 * grid, always read as empty and ignore assignments, and it always reports itself valid.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// HTML form field
	/// </summary>
	[
	Serializable
	]
	public class HTML : FormField
	{
		private string m_sHTMLCode = string.Empty;

		public HTML()
		{
		}

		public HTML(string sHTMLCode)
		{
			m_sHTMLCode = sHTMLCode;
		}

		public override string ToString()
		{
			return "HTML";
		}

		[
		Browsable(false)
		]
		public string Name 
		{
			get {return "";}
			set{}
		}

		[
		Browsable(false)
		]
		public string Title 
		{
			get {return "";}
			set{}
		}
		[
		Description("HTML code.")
		]
		public string Code
		{
			get{return m_sHTMLCode;}
			set{m_sHTMLCode = value;}
		}

		public override bool IsValidElement()
		{
			return true;
		}
	}
}
