/*
 * An email rule with a fixed default message and no parameters, so it is always valid.
 */
using System;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleEmail : FormRule
	{
		public RuleEmail()
		{
            m_sMessage = "Please enter a valid email address";
		}

		public override string ToString()
		{
			return "Email";
		}
    
		public override bool IsValidElement()
		{
			return true;
		}
	}
}
