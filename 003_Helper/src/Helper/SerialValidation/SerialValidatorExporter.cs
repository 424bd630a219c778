using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper.SerialValidation
{
	/// <summary>
	/// Validator accepting two first blocks, one of which is also in the skip list, so serials
	/// starting with it pass after only the null, length, character and first-block checks.
	/// </summary>
	internal sealed class SerialValidatorExporter : SerialValidator
	{
		private const string ValidFirstBlock = "9GCHK";
		private const string ValidFirstBlockNoBlockValidation = "6Q4XD";

		private List<string> _validFirstBlocks;


		/// <summary>
		/// Both constants must be listed here, since the base class tests this list before the skip
		/// list.
		/// </summary>
		protected override IList<string> ValidFirstBlocks => _validFirstBlocks ??
															 (_validFirstBlocks = new List<string>
															 {
																 ValidFirstBlock,
																 ValidFirstBlockNoBlockValidation
															 });

		private List<string> _skipBlockValidationForFirstBlocks;

		/// <summary>
		/// Built on first access and reused; any value here also has to appear in ValidFirstBlocks
		/// to be reached.
		/// </summary>
		protected override IList<string> SkipBlockValidationForFirstBlocks => _skipBlockValidationForFirstBlocks ??
																			  (_skipBlockValidationForFirstBlocks = new List<string>
																			  {
																				  ValidFirstBlockNoBlockValidation
																			  });
	}
}
