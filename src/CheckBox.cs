/*
 * A check box field with Label text before it and Text after it, both empty by default; the named
 * constructor passes the name on to FormField.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Check box form field
	/// </summary>
	[
	Serializable
	]
	public class CheckBox : FormField
	{
		private string m_sLabel = string.Empty;
		private string m_sText = string.Empty;

		public CheckBox()
		{
		}

		public CheckBox(string sName)
		  : base(sName)
		{
		}

		[
		Description("Text to display before check box.")
		]
		public string Label
		{
			get {return m_sLabel;}
			set {m_sLabel=value;}
		}

		[
		Description("Text to display after check box.")
		]
		public string Text
		{
			get{return m_sText;}
			set{m_sText=value;}
		}

		/// <summary>
		/// Puts RuleRequired, the only rule a check box takes, into the base's m_SupportedRules.
		/// </summary>
		public override void FillAcceptedRulesList()
		{
			// Known rules
			m_SupportedRules.Add(typeof(RuleRequired));
		}
	}
}
