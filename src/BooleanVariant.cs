/*
 * Stores one bool behind the Variant contract and reports the Boolean kind.
 */
using System;

internal sealed class BooleanVariant : Variant
{
  private bool value;

  public bool GetBool()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetBool();
  }

  public override void SetValue(object arg)
  {
    // A null argument yields false, and strings must read "True" or "False".
    value = Convert.ToBoolean(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Boolean;
  }
}
