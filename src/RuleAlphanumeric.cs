/*
 * Rule limiting a field to letters and digits. It sets a default error message and always reports
 * itself valid.
 */
using System;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleAlphanumeric : FormRule
	{
		public RuleAlphanumeric()
		{
            m_sMessage = "Please enter only letter and digits";
		}

		public override string ToString()
		{
			return "Alphanumeric";
		}
    
		public override bool IsValidElement()
		{
			return true;
		}
	}
}
