/*
 * Extension-method wrappers that forward every call unchanged to EnumHelper: converting enum
 * values to and from strings and ints, and reading their attributes. The struct constraint admits
 * any value type, not only enums, so a non-enum type argument compiles and its handling is left to
 * EnumHelper. FromString and FromInt return a nullable result, while their Unsafe counterparts
 * return the plain type.
 */
using System;
using System.Collections.Generic;

namespace prilaTor.Extensions
{
  public static class EnumHelperExtension
  {
    public static string AsString<TEnumType>(this TEnumType enumValue) where TEnumType : struct
    {
      return Helper.EnumHelper.AsString(enumValue);
    }

    public static TEnumType? FromString<TEnumType>(this string str, bool ignoreCase = false) where TEnumType : struct
    {
      return Helper.EnumHelper.FromString<TEnumType>(str, ignoreCase);
    }

    public static TEnumType FromStringUnsafe<TEnumType>(this string str, bool ignoreCase = false) where TEnumType : struct
    {
      return Helper.EnumHelper.FromStringUnsafe<TEnumType>(str, ignoreCase);
    }

    public static int AsInt<TEnumType>(this TEnumType enumValue) where TEnumType : struct
    {
      return Helper.EnumHelper.AsInt(enumValue);
    }

    public static TEnumType? FromInt<TEnumType>(this int integer) where TEnumType : struct
    {
      return Helper.EnumHelper.FromInt<TEnumType>(integer);
    }

    public static TEnumType FromIntUnsafe<TEnumType>(this int integer) where TEnumType : struct
    {
      return Helper.EnumHelper.FromIntUnsafe<TEnumType>(integer);
    }

    /// <summary>
    /// Unlike the other members, this one extends System.Enum, so the value is boxed and no enum
    /// type argument is needed.
    /// </summary>
    public static TAttributeType GetAttribute<TAttributeType>(this Enum enumValue) where TAttributeType : Attribute
    {
      return Helper.EnumHelper.GetAttribute<TAttributeType>(enumValue);
    }

    public static IEnumerable<TAttributeType> GetAttributes<TAttributeType>(this Enum enumValue) where TAttributeType : Attribute
    {
      return Helper.EnumHelper.GetAttributes<TAttributeType>(enumValue);
    }
  }
}
