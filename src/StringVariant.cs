/*
 * Stores one string behind the Variant contract and reports the String kind.
 */
using System;

internal sealed class StringVariant : Variant
{
  private string value;

  public string GetString()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetString();
  }

  public override void SetValue(object arg)
  {
    // Input that is not a string is formatted as text using the current culture.
    value = Convert.ToString(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.String;
  }
}
