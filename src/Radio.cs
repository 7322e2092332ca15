/*
 * Models one radio button. The name goes to the base, Text is shown after the button and is also
 * what ToString returns, and Value is what gets submitted. Validity needs a non-empty Value, and
 * RuleRequired is the only rule it offers.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Radio button form field
	/// </summary>
	[
	Serializable
	]
	public class Radio : FormField
	{
		private string m_sLabel = string.Empty;
		private string m_sText = string.Empty;
		/// <summary>
		/// This default keeps a new button valid, since IsValidElement rejects an empty Value.
		/// </summary>
		private string m_sValue = "Value1";

		public Radio()
		{
		}

		public Radio(string sName)
		  : base(sName)
		{
		}

		public Radio(string sName, string sText, string sValue) 
		  : base(sName)
		{
			m_sText  = sText;
			m_sValue = sValue;
		}

		public override string ToString()
		{
			return m_sText;
		}

		[
		Description("Text to display before radio button. (not used usually)")
		]
		public string Label
		{
			get {return m_sLabel;}
			set {m_sLabel=value;}
		}

		[
		Description("Text to display after radio button.")
		]
		public string Text
		{
			get{return m_sText;}
			set{m_sText=value;}
		}

		[
		Description("The value returned.")
		]
		public string Value
		{
			get{return m_sValue;}
			set{m_sValue=value;}
		}

		public override bool IsValidElement()
		{
			return  Value.Length > 0;
		}

		public override void FillAcceptedRulesList()
		{
			// Known rules
			m_SupportedRules.Add(typeof(RuleRequired));
		}
	}
}
