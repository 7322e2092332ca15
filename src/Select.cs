/*
 * A drop-down field holding its options as a list of SelectOption ID and text pairs. The Editor
 * attribute opens that list in the standard CollectionEditor, and only the required rule is
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Drop-down list field
	/// </summary>
	[
	Serializable
	]
	public class Select : FormField
	{
		private List<SelectOption> m_Options = new List<SelectOption>();

		public Select()
		{
		}

		public Select(string sName)
		  : base(sName)
		{
		}

		[
		Description("Options of the list."),
		Editor(typeof(CollectionEditor), typeof(UITypeEditor))
		]
		public List<SelectOption> Options
		{
			get {return m_Options;}
			set {m_Options = value;}
		}

		public override void FillAcceptedRulesList()
		{
			// Known rules
			m_SupportedRules.Add(typeof(RuleRequired));
		}
	}
}
