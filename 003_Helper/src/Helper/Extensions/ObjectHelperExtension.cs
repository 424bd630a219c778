/*
 * Extension wrappers over ObjectHelper. AreDifferent is limited to reference types, while AsList
 * and AsEnumerable accept any value, structs included.
 */
using System.Collections.Generic;

namespace prilaTor.Extensions
{
  public static class ObjectHelperExtension
  {
    public static bool AreDifferent<T>(this T curObject, T newObject) where T : class
    {
      return Helper.ObjectHelper.AreDifferent(curObject, newObject);
    }

    public static List<TResult> AsList<TResult>(this TResult curObject)
    {
      return Helper.ObjectHelper.AsList(curObject);
    }

    public static IEnumerable<TResult> AsEnumerable<TResult>(this TResult curObject)
    {
      return Helper.ObjectHelper.AsEnumerable(curObject);
    }
  }
}
