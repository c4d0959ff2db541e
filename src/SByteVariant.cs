/*
 * Stores one sbyte behind the Variant contract and reports the SByte kind.
 */
using System;

internal sealed class SByteVariant : Variant
{
  private sbyte value;

  public sbyte GetSByte()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetSByte();
  }

  public override void SetValue(object arg)
  {
    // Input outside -128 to 127 throws OverflowException, and fractions round half to even.
    value = Convert.ToSByte(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.SByte;
  }
}
