/*
 * A parameterless rule whose default message also allows a blank field; having nothing to set, it
 * is always valid.
 */
using System;

namespace HTMLQuickFormPilot
{
	[
	Serializable
	]
	public class RuleEmailOrBlank : FormRule
	{
		public RuleEmailOrBlank()
		{
            m_sMessage = "Please enter a valid email address or leave the field blank";
		}

		public override string ToString()
		{
			return "EmailOrBlank";
		}
    
		public override bool IsValidElement()
		{
			return true;
		}
	}
}
