/*
 * Detects which SAP RFC library is present by looking for a known DLL in the Windows system32
 * folder and maps the result to an EInstalledSapType value.
 */
using System;
using System.IO;
using System.Linq;
using prilaTor.Enums;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper.Sap
{
	public static class SapHelper
	{
		private const string NetWeaverDll = "sapnwrfc.dll";
		private const string LibRfcDll = "librfc32.dll";

		public static EInstalledSapType GetInstalledSapType()
		{
			// %windir% is expanded at call time, so the folder follows the current machine's
			// Windows directory.
			var windowsSystem32DirectoryInfo = new DirectoryInfo(Environment.ExpandEnvironmentVariables(@"%windir%\system32"));

			// NetWeaver is checked first, so a machine with both DLLs is reported as Netweaver and
			// never as Classic.
			if (windowsSystem32DirectoryInfo.GetFiles(NetWeaverDll).FirstOrDefault() != null)
			{
				return EInstalledSapType.Netweaver;
			}


			if (windowsSystem32DirectoryInfo.GetFiles(LibRfcDll).FirstOrDefault() != null)
			{
				return EInstalledSapType.Classic;
			}

			return EInstalledSapType.None;
		}
	}
}
