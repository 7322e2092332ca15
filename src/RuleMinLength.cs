/*
 * Rule holding a minimum text length that starts at zero. It is valid for zero or more, so a
 * MinLength of -1 is rejected.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleMinLength : FormRule
	{
		private int m_iMinLength;

		public RuleMinLength()
		{
		}

		[
		Description("Minimum text length for field.")
		]
		public int MinLength
		{
			get{return m_iMinLength;}
			set{m_iMinLength = value;}
		}

		public override string ToString()
		{
			return "MinLength";
		}

		public override bool IsValidElement()
		{
			return MinLength >= 0;
		}
	}
}
