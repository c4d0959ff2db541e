/*
 * Stores one uint behind the Variant contract and reports the UInt32 kind.
 */
using System;

internal sealed class UInt32Variant : Variant
{
  private uint value;

  public uint GetUInt()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetUInt();
  }

  public override void SetValue(object arg)
  {
    // Negative input, or input above 4294967295, throws OverflowException.
    value = Convert.ToUInt32(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.UInt32;
  }
}
