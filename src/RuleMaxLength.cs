/*
 * A maximum-length rule with one parameter, MaxLength, which starts at 20. IsValidElement rejects
 * 0 and negatives, while 1 passes.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleMaxLength : FormRule
	{
		private int m_iMaxLength = 20;

		public RuleMaxLength()
		{
		}

		[
		Description("Maximum text length for field.")
		]
		public int MaxLength
		{
			get{return m_iMaxLength;}
			set{m_iMaxLength = value;}
		}

		public override string ToString()
		{
			return "MaxLength";
		}

		public override bool IsValidElement()
		{
			// The default, 20, is valid; a length below 1 is not.
			return MaxLength >= 1;
		}
	}
}
