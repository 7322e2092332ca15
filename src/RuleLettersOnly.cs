/*
 * Rule limiting a field to letters only. It sets a default error message and always reports itself
 * valid.
 */
using System;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleLettersOnly : FormRule
	{
		public RuleLettersOnly()
		{
            m_sMessage = "Please enter only letters";
		}

		public override string ToString()
		{
			return "LettersOnly";
		}
    
		public override bool IsValidElement()
		{
			return true;
		}
	}
}
