/*
 * Shared Type constants for string and the open generic definitions of Nullable, List and
 * Dictionary.
 */
using System;
using System.Collections.Generic;

internal static class TypeChecks
{
  public static readonly Type stringType = typeof(string);
  public static readonly Type nullableDefinition = typeof(Nullable<>);
  public static readonly Type listType = typeof(List<>);
  public static readonly Type dictionaryType = typeof(Dictionary<,>);

  public static bool IsNullableType(Type type)
  {
    // GetGenericTypeDefinition throws on non-generic types, so they return false first.
    if (!type.IsGenericType)
    {
      return false;
    }
    return type.GetGenericTypeDefinition() == nullableDefinition;
  }
}
