/*
 * Stores one ushort behind the Variant contract and reports the UInt16 kind.
 */
using System;

internal sealed class UInt16Variant : Variant
{
  private ushort value;

  public ushort GetUShort()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetUShort();
  }

  public override void SetValue(object arg)
  {
    // Negative input, or input above 65535, throws OverflowException.
    value = Convert.ToUInt16(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.UInt16;
  }
}
