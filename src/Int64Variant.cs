/*
 * Stores one long behind the Variant contract and reports the Int64 kind.
 */
using System;

internal sealed class Int64Variant : Variant
{
  private long value;

  public long GetLong()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetLong();
  }

  public override void SetValue(object arg)
  {
    // Fractions round half to even, so 2.5 gives 2 and 3.5 gives 4.
    value = Convert.ToInt64(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Int64;
  }
}
