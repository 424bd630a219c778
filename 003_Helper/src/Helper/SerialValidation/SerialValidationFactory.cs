/*
 * Maps a validator type to a new SerialValidator subclass instance; each call creates a fresh
 * object.
 */
using System;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper.SerialValidation
{
	public static class SerialValidationFactory
	{
		public static SerialValidator CreateSerialValidator(ESerialValidatorType serialValidatorType)
		{
			switch (serialValidatorType)
			{
				case ESerialValidatorType.FentaVel:
					return new SerialValidatorExporter();
				case ESerialValidatorType.AnalyticSuite:
					return new SerialValidatorAnalyticSuite();
				// Any enum value without a case here throws NotImplementedException instead of
				// returning null.
				default:
					throw new NotImplementedException();
			}
		}
	}
}
