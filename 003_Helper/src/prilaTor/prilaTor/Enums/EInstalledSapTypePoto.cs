/*
 * Kinds of installed SAP setup, with None meaning none found.
 */
namespace prilaTor.Enums
{
	public enum EInstalledSapType
	{
		None, Classic, Netweaver
	}
}
