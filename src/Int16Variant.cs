/*
 * Stores one short behind the Variant contract and reports the Int16 kind.
 */
using System;

internal sealed class Int16Variant : Variant
{
  private short value;

  public short GetShort()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetShort();
  }

  public override void SetValue(object arg)
  {
    // Input outside -32768 to 32767 throws OverflowException, and fractions round half to even.
    value = Convert.ToInt16(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Int16;
  }
}
