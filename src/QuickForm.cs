/*
 * Represents a form itself as a FormField named by the constructor; its Title is hidden and always
 * empty.
 */
using System;
using System.ComponentModel;

namespace HTMLQuickFormPilot
{
	[Serializable]	
	public class QuickForm : FormField
	{
		public QuickForm()
		{
		}

		public QuickForm(string sFormName)
			:base(sFormName)
		{
		}

		[
		Browsable(false)
		]
		public string Title
		{
			get{return string.Empty;}
			set{}
		}
	}
}
