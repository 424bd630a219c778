/*
 * Builds the local file paths of an SAP GUI installation and its logon configuration files once,
 * in the static constructor, and exposes them as read-only static fields. The paths combine
 * special folders (Program Files, Program Files (x86), roaming AppData) and the expanded %windir%
 * with fixed subfolders and file names. Nothing here checks that any of these files exist, so
 * callers must test before use.
 */
using System;
using System.IO;

namespace prilaTor.Helper.Sap
{
	public static class SapConfigurationProvider
	{
		public static readonly string ClientSapUi64bitExePath;
		public static readonly string ClientSapUi32bitExePath;
		public static readonly string ClientSapLogonIniSmallFileFilePath;
		public static readonly string ClientSapLogonIniBigFileFilePath;
		public static readonly string ClientSapUiLandscapeFilePath;

		static SapConfigurationProvider()
		{
			ClientSapUi64bitExePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "SAP", "Frontend", "SAPgui", "SAPgui.exe");
			ClientSapUi32bitExePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "SAP", "Frontend", "SAPgui", "SAPgui.exe");
			ClientSapLogonIniSmallFileFilePath = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "saplogon.ini");
			ClientSapLogonIniBigFileFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SAP", "Common", "saplogon.ini");
			ClientSapUiLandscapeFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SAP", "Common", "SAPUILandscape.xml");
		}
	}
}
