using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleRegex : FormRule
	{
		private string m_sRegex = string.Empty;

		public RuleRegex()
		{
		}

		[
		Description("Regular expression the field value must match, such as /^[a-z]+$/.")
		]
		public string Regex
		{
			get{return m_sRegex;}
			set{m_sRegex = value;}
		}

		public override string ToString()
		{
			return "Regex";
		}

		public override bool IsValidElement()
		{
			// A new rule has no pattern yet and stays invalid until one is given.
			return Regex.Length > 0;
		}
	}
}
