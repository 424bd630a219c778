/*
 * Converts between enum values and their names or numbers. FromString and FromInt return null for
 * anything that is not a defined member, and the Unsafe variants turn that null into an
 * ArgumentException. GetAttributes reads the attributes of the enum field whose name equals the
 * value's ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// ReSharper disable once CheckNamespace
namespace prilaTor.Helper
{
	/// <summary>Converts enum values from and to their names and numbers.</summary>
	public static class EnumHelper
	{
		public static string AsString<TEnumType>(TEnumType enumValue) where TEnumType : struct
		{
			return enumValue.ToString();
		}

		// the defined member of that name, else null
		public static TEnumType? FromString<TEnumType>(string str, bool ignoreCase = false) where TEnumType : struct
		{
			// IsDefined is needed because TryParse also accepts numeric strings such as "42" and
			// comma-separated combinations, which can yield values that no member has.
			if (str == null || !Enum.TryParse(str, ignoreCase, out TEnumType result) || !Enum.IsDefined(typeof(TEnumType), result))
			{
				return null;
			}

			return result;
		}

		public static TEnumType FromStringUnsafe<TEnumType>(string str, bool ignoreCase = false) where TEnumType : struct
		{
			return FromString<TEnumType>(str, ignoreCase) ?? throw new ArgumentException($"'{str}' is no member of {typeof(TEnumType).Name}");
		}

		public static int AsInt<TEnumType>(TEnumType enumValue) where TEnumType : struct
		{
			// Convert.ToInt32 throws OverflowException for values outside the int range, for
			// example a long-based member above int.MaxValue.
			return Convert.ToInt32(enumValue);
		}

		// the defined member of that number, else null
		public static TEnumType? FromInt<TEnumType>(int integer) where TEnumType : struct
		{
			// ToObject accepts any int, so 99 becomes an enum value even when no member has it;
			// IsDefined then filters it out.
			var value = Enum.ToObject(typeof(TEnumType), integer);
			if (!Enum.IsDefined(typeof(TEnumType), value))
			{
				return null;
			}

			return (TEnumType)value;
		}

		public static TEnumType FromIntUnsafe<TEnumType>(int integer) where TEnumType : struct
		{
			return FromInt<TEnumType>(integer) ?? throw new ArgumentException($"{integer} is no member of {typeof(TEnumType).Name}");
		}

		public static TAttributeType GetAttribute<TAttributeType>(Enum enumValue) where TAttributeType : Attribute
		{
			return GetAttributes<TAttributeType>(enumValue).FirstOrDefault();
		}

		public static IEnumerable<TAttributeType> GetAttributes<TAttributeType>(Enum enumValue) where TAttributeType : Attribute
		{
			// A combined flags value or an undefined number has no field named by its ToString.
			// GetField then returns null, and the result is an empty sequence.
			var field = enumValue.GetType().GetField(enumValue.ToString());
			return field == null ? Enumerable.Empty<TAttributeType>() : field.GetCustomAttributes<TAttributeType>(false);
		}
	}
}
