/*
 * Stores one decimal behind the Variant contract and reports the Decimal kind.
 */
using System;

internal sealed class DecimalVariant : Variant
{
  private decimal value;

  public decimal GetDecimal()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetDecimal();
  }

  public override void SetValue(object arg)
  {
    // Doubles beyond the decimal range throw OverflowException, and strings parse with the current
    // culture.
    value = Convert.ToDecimal(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Decimal;
  }
}
