using System;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// File upload field
	/// </summary>
	[
	Serializable
	]
	public class FileUpload : FormField
	{
		public FileUpload()
		{
		}

		public FileUpload(string sName)
		  : base(sName)
		{
		}

		public override void FillAcceptedRulesList()
		{
			// Known rules
			m_SupportedRules.Add(typeof(RuleRequired));
		}
	}
}
