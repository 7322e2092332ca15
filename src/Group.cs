using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Group of form fields, written as one PHP group
	/// </summary>
	[
	Serializable
	]
	public class Group : FormField
	{
		private ElementSeparator m_ElementsSeparator = ElementSeparator.br;

		public Group()
		{
		}

		public Group(string sName)
		  : base(sName)
		{
		}

		[
		Description("Separator between the group's elements.")
		]
		public ElementSeparator ElementsSeparator
		{
			get {return m_ElementsSeparator;}
			set {m_ElementsSeparator = value;}
		}

		// A group accepts no rule of its own; MainForm offers the rules that its fields accept.
	}
}
