using System;

internal static class TypeChecks
{
  public static readonly Type stringType;
  public static readonly Type nullableDefinition;
  public static readonly Type listType;
  public static readonly Type dictionaryType;

  /// <summary>
  /// Non-generic types return early, since GetGenericTypeDefinition throws for them.
  /// </summary>
  public static bool IsNullableType(Type type)
  {
    if (!type.IsGenericType)
    {
      return false;
    }
    return type.GetGenericTypeDefinition() == nullableDefinition;
  }
}
