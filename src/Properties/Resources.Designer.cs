using System.Resources;

namespace HTMLQuickFormPilot.Properties
{
	/// <summary>
	/// The images of Resources.resx, read through a ResourceManager.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("HTMLQuickFormPilot.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap properties24
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("properties24"); }
		}

		internal static System.Drawing.Bitmap information
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("information"); }
		}

		internal static System.Drawing.Bitmap DataContainer_MovePreviousHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DataContainer_MovePreviousHS"); }
		}

		internal static System.Drawing.Bitmap DataContainer_MoveNextHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DataContainer_MoveNextHS"); }
		}

		internal static System.Drawing.Bitmap FillUpHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FillUpHS"); }
		}

		internal static System.Drawing.Bitmap FillDownHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FillDownHS"); }
		}

		internal static System.Drawing.Bitmap delete24
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete24"); }
		}

		internal static System.Drawing.Bitmap Control_Form
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_Form"); }
		}

		internal static System.Drawing.Bitmap OrgChartHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OrgChartHS"); }
		}

		internal static System.Drawing.Bitmap Control_Button
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_Button"); }
		}

		internal static System.Drawing.Bitmap Control_TextBox
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_TextBox"); }
		}

		internal static System.Drawing.Bitmap TextboxHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TextboxHS"); }
		}

		internal static System.Drawing.Bitmap Control_MaskedTextBox
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_MaskedTextBox"); }
		}

		internal static System.Drawing.Bitmap Control_ComboBox
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_ComboBox"); }
		}

		internal static System.Drawing.Bitmap Control_RadioButton
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_RadioButton"); }
		}

		internal static System.Drawing.Bitmap Control_Checkbox
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_Checkbox"); }
		}

		internal static System.Drawing.Bitmap Control_WebBrowser
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Control_WebBrowser"); }
		}

		internal static System.Drawing.Bitmap Webcontrol_Hiddenfield
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Webcontrol_Hiddenfield"); }
		}

		internal static System.Drawing.Bitmap saveHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("saveHS"); }
		}

		internal static System.Drawing.Bitmap header
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("header"); }
		}

		internal static System.Drawing.Bitmap @required
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("required"); }
		}

		internal static System.Drawing.Bitmap maxlength1
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("maxlength1"); }
		}

		internal static System.Drawing.Bitmap minlength
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("minlength"); }
		}

		internal static System.Drawing.Bitmap minlength1
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("minlength1"); }
		}

		internal static System.Drawing.Bitmap regex
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("regex"); }
		}

		internal static System.Drawing.Bitmap email
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("email"); }
		}

		internal static System.Drawing.Bitmap emailorblank
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("emailorblank"); }
		}

		internal static System.Drawing.Bitmap lettersonly
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lettersonly"); }
		}

		internal static System.Drawing.Bitmap alphanumeric
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("alphanumeric"); }
		}

		internal static System.Drawing.Bitmap numeric
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("numeric"); }
		}

		internal static System.Drawing.Bitmap Expand_large
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Expand_large"); }
		}

		internal static System.Drawing.Bitmap Collapse_large
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Collapse_large"); }
		}
	}
}
