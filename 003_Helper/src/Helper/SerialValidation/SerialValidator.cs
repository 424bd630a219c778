/*
 * Checks a 25-character license serial in a fixed order and returns the first failure found, or
 * Ok. Subclasses supply the accepted first blocks and, optionally, first blocks that skip the
 * check-digit tests. Blocks two to five each end in a base-36 check digit computed from their
 * first four characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using prilaTor.Extensions;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper.SerialValidation
{
	public abstract class SerialValidator
	{
		/// <summary>
		/// Position in this table is the digit value, 0 to 35, used both to read characters and to
		/// map a sum back to a character.
		/// </summary>
		private static readonly string[] Base36 = {
			"0","1","2","3","4","5","6","7","8","9",
			"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"
		};

		public ESerialValidationResult ValidateSerial(string serial)
		{
			//ValueCheck
			if (string.IsNullOrWhiteSpace(serial))
			{
				return ESerialValidationResult.LicenseSerialNullOrEmpty;
			}
			//Length Check
			if (serial.Length != 25)
			{
				return ESerialValidationResult.LicenseSerialLengthInvalid;
			}
			//Valid Character Check
			var chars = new Regex("^[A-Z0-9]{25}$");
			if (!chars.IsMatch(serial))
			{
				return ESerialValidationResult.LicenseSerialInvalidCharacter;
			}
			// Token Length Check
			var blocks = serial.TokenizeByLength(5).ToList();
		
			// Valid first block Check
			if (!ValidFirstBlocks.Contains(blocks[0]))
			{
				return ESerialValidationResult.LicenseSerialFirstBlockInvalid;
			}

			// A first block in this list ends validation as Ok without checking any check digit.
			if (SkipBlockValidationForFirstBlocks.Contains(blocks[0]))
			{
				return ESerialValidationResult.Ok;
			}

			// Check Sum
			if (!HasValidCheckDigit(blocks[1]))
			{
				return ESerialValidationResult.LicenseSerialSecondBlockInvalid;
			}
			// Check Sum
			if (!HasValidCheckDigit(blocks[2]))
			{
				return ESerialValidationResult.LicenseSerialThirdBlockInvalid;
			}
			// Check Sum
			if (!HasValidCheckDigit(blocks[3]))
			{
				return ESerialValidationResult.LicenseSerialFourthBlockInvalid;
			}
			// Check Sum
			if (HasValidCheckDigit(blocks[4]))
			{
				return ESerialValidationResult.Ok;
			}

			return ESerialValidationResult.LicenseSerialFifthBlockInvalid;
		}

		protected abstract IList<string> ValidFirstBlocks { get; }

		/// <summary>
		/// Empty by default, so unless a subclass overrides it, every accepted first block goes
		/// through all check-digit tests.
		/// </summary>
		protected virtual IList<string> SkipBlockValidationForFirstBlocks { get; } = new List<string>();

		/// <summary>
		/// The fifth character of a block must equal the digit computed from its first four.
		/// </summary>
		private static bool HasValidCheckDigit(string serialPart)
		{
			return GetCheckDigit(serialPart.Substring(0, 4))
				.Equals(serialPart.Substring(4, 1));
		}

		/// <summary>
		/// Weights the four characters by 1, 3, 5 and 7 and takes the sum modulo 36; for 1234 the
		/// sum is 1+6+15+28=50, 50 mod 36 = 14, giving E, so 1234E passes.
		/// </summary>
		private static string GetCheckDigit(string serialPart)
		{
			var factor = 1;
			double sum = 0;
			serialPart = serialPart.ToUpper();
			foreach (var serialPartByte in serialPart)
			{
				sum += Array.LastIndexOf(Base36, serialPartByte.ToString()) * factor;
				factor += 2;
			}
			return ToBase36(sum);
		}
		private static string ToBase36(double value)
		{
			return Base36[(int)value % 36];
		}
	}
}
