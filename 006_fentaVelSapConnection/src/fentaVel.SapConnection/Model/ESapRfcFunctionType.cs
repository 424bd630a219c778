namespace fentaVel.SapConnection.Model
{
	/// <summary>
	/// Type of supported RFCs supported by SAP.
	/// </summary>
	public enum ESapRfcFunctionType
	{
		/// <summary>
		/// ERFC-Function in 2 parts: Head and Data
		/// </summary>
		Small = 0,
		/// <summary>
		/// Only for SAP R/2 and R/3 before 4.0
		/// </summary>
		Extended = 1,
		/// <summary>
		/// ERFC-Function in 3 parts: Head, Table and Data (intended to transport database segments directly without the ABAP/4 runtime environment)
		/// </summary>
		Three = 2
	}
}
