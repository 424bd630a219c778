using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper.SerialValidation
{
	/// <summary>
	/// Validator that accepts one first block and, with no skip list, always runs the full
	/// check-digit validation.
	/// </summary>
	internal sealed class SerialValidatorAnalyticSuite : SerialValidator
	{
		private const string ValidFirstBlock = "FFWR4";

		private List<string> _validFirstBlocks;

		/// <summary>
		/// Built on first access and reused for later calls on the same instance.
		/// </summary>
		protected override IList<string> ValidFirstBlocks => _validFirstBlocks ??
															 (_validFirstBlocks = new List<string>
															 {
																 ValidFirstBlock
															 });
	}
}
