using System.Configuration;

namespace HTMLQuickFormPilot.Properties
{
	/// <summary>
	/// The user's settings, as Settings.settings lists them. They are stored per user by Save().
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>
		/// Writes require_once 'HTML/QuickForm.php' at the top of the code.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool Generate_include
		{
			get { return (bool)this["Generate_include"]; }
			set { this["Generate_include"] = value; }
		}

		/// <summary>
		/// Writes the validate, freeze and display calls at the end of the code.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool Generate_form_output
		{
			get { return (bool)this["Generate_form_output"]; }
			set { this["Generate_form_output"] = value; }
		}

		/// <summary>
		/// Writes a dump of the submitted values into the form output.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool Generate_dump_code
		{
			get { return (bool)this["Generate_dump_code"]; }
			set { this["Generate_dump_code"] = value; }
		}

		/// <summary>
		/// The file last saved or loaded.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string Last_edited
		{
			get { return (string)this["Last_edited"]; }
			set { this["Last_edited"] = value; }
		}

		/// <summary>
		/// Opens the last edited file at start when no file is given.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool Open_last_edited
		{
			get { return (bool)this["Open_last_edited"]; }
			set { this["Open_last_edited"] = value; }
		}

		/// <summary>
		/// Saves a changed form when the program closes.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool Save_On_Close
		{
			get { return (bool)this["Save_On_Close"]; }
			set { this["Save_On_Close"] = value; }
		}
	}
}
