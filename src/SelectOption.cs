using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// One option of a select: the ID is submitted, the value is shown.
	/// </summary>
	[
	Serializable
	]
	public class SelectOption
	{
		private string m_sID = string.Empty;
		private string m_sValue = string.Empty;

		public SelectOption()
		{
		}

		[
		Description("Option ID, the value submitted.")
		]
		public string ID
		{
			get {return m_sID;}
			set {m_sID = value;}
		}

		[
		Description("Option text shown in the list.")
		]
		public string Value
		{
			get {return m_sValue;}
			set {m_sValue = value;}
		}
	}
}
