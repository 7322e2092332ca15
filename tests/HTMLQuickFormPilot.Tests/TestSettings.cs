namespace HTMLQuickFormPilot.Tests
{
	/// <summary>
	/// Puts the program's settings in memory back to their defaults, so that no test depends on
	/// what another saved.
	/// </summary>
	internal static class TestSettings
	{
		public static void Reset()
		{
			Properties.Settings.Default.Generate_include = true;
			Properties.Settings.Default.Generate_form_output = true;
			Properties.Settings.Default.Generate_dump_code = false;
			Properties.Settings.Default.Last_edited = string.Empty;
			Properties.Settings.Default.Open_last_edited = false;
			Properties.Settings.Default.Save_On_Close = false;
		}
	}
}
