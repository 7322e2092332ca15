namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Registry paths of the program, under HKEY_CURRENT_USER.
	/// </summary>
	public static class RegistryKeys
	{
		public static readonly string AppRegistryKey = @"Software\HTMLQuickFormPilot";
	}
}
