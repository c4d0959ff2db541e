/*
 * Stores one double behind the Variant contract and reports the Double kind.
 */
using System;

internal sealed class DoubleVariant : Variant
{
  private double value;

  public double GetDouble()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetDouble();
  }

  public override void SetValue(object arg)
  {
    // Strings are parsed using the current culture, and a null argument yields zero.
    value = Convert.ToDouble(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Double;
  }
}
