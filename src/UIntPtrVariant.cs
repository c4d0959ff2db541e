/*
 * Stores one UIntPtr behind the Variant contract and reports the UIntPtr kind.
 */
using System;

internal sealed class UIntPtrVariant : Variant
{
  private UIntPtr value;

  public UIntPtr GetUIntPtr()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetUIntPtr();
  }

  public override void SetValue(object arg)
  {
    // The value goes through UInt64 first, and in a 32-bit process anything beyond UInt32 range
    // throws OverflowException.
    value = new UIntPtr(Convert.ToUInt64(arg));
  }

  public override VariantType GetKind()
  {
    return VariantType.UIntPtr;
  }
}
