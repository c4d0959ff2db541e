/*
 * Stores one IntPtr behind the Variant contract and reports the IntPtr kind.
 */
using System;

internal sealed class IntPtrVariant : Variant
{
  private IntPtr value;

  public IntPtr GetIntPtr()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetIntPtr();
  }

  public override void SetValue(object arg)
  {
    // The value goes through Int64 first, and in a 32-bit process anything beyond Int32 range
    // throws OverflowException.
    value = new IntPtr(Convert.ToInt64(arg));
  }

  public override VariantType GetKind()
  {
    return VariantType.IntPtr;
  }
}
