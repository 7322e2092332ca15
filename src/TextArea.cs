/*
 * A multi-line text field sized by Rows and Columns, 5 by 40 by default, that accepts the whole
 * set of text rules.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Multi-line text field
	/// </summary>
	[
	Serializable
	]
	public class TextArea : FormField
	{
		/// <summary>
		/// Neither size is range-checked here; any int set through Rows or Columns is kept as
		/// given.
		/// </summary>
		private int m_iRows = 5;
		private int m_iColumns = 40;

		public TextArea()
		{
		}

		public TextArea(string sName)
		  : base(sName)
		{
		}

		[
		Description("Number of text rows.")
		]
		public int Rows
		{
			get {return m_iRows;}
			set {m_iRows = value;}
		}

		[
		Description("Number of text columns.")
		]
		public int Columns
		{
			get {return m_iColumns;}
			set {m_iColumns = value;}
		}

		/// <summary>
		/// Appends ten rule types to the base's m_SupportedRules in this order: required, three
		/// length rules, regex, two email rules and three character rules.
		/// </summary>
		public override void FillAcceptedRulesList()
		{
			// Known rules, the same as a text field's
			m_SupportedRules.Add(typeof(RuleRequired));
			m_SupportedRules.Add(typeof(RuleMinLength));
			m_SupportedRules.Add(typeof(RuleMaxLength));
			m_SupportedRules.Add(typeof(RuleRangeLength));
			m_SupportedRules.Add(typeof(RuleRegex));
			m_SupportedRules.Add(typeof(RuleEmail));
			m_SupportedRules.Add(typeof(RuleEmailOrBlank));
			m_SupportedRules.Add(typeof(RuleLettersOnly));
			m_SupportedRules.Add(typeof(RuleAlphanumeric));
			m_SupportedRules.Add(typeof(RuleNumeric));
		}
	}
}
