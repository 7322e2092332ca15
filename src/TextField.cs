/*
 * Describes a single-line text input whose Size and MaxLength both default to 20 and are stored
 * without range checks. FillAcceptedRulesList adds the rule types a text field accepts to the
 * base's m_SupportedRules.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Text input field
	/// </summary>
	[
	Serializable
	]
	public class TextField : FormField
	{
		private int m_iSize = 20; // field size
		private int m_iMaxLength = 20; // field value max length

		public TextField() 
		{
		}

		public TextField(string sName)
		  : base(sName)
		{
		}

		[
		Description("Size of the text field.")
		]
		public int Size
		{
			get {return m_iSize;}
			set {m_iSize = value;}
		}

		[
		Description("Text maximum length.")
		]
		public int MaxLength
		{
			get {return m_iMaxLength;}
			set {m_iMaxLength = value;}
		}

		/// <summary>
		/// Ten rule types are added here, not rule instances. They cover required, minimum, maximum
		/// and range length, regex, email with and without blank, letters-only, alphanumeric and
		/// numeric checks.
		/// </summary>
		public override void FillAcceptedRulesList()
		{
			// Known rules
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
