/*
 * Stores one byte behind the Variant contract and reports the Byte kind.
 */
using System;

internal sealed class ByteVariant : Variant
{
  private byte value;

  public byte GetByte()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetByte();
  }

  public override void SetValue(object arg)
  {
    // Input outside 0 to 255 throws OverflowException, and fractions round half to even, so 2.5
    // gives 2.
    value = Convert.ToByte(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Byte;
  }
}
