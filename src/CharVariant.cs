/*
 * Stores one char behind the Variant contract and reports the Char kind.
 */
using System;

internal sealed class CharVariant : Variant
{
  private char value;

  public char GetChar()
  {
    return value;
  }

  public override object GetValue()
  {
    return GetChar();
  }

  public override void SetValue(object arg)
  {
    // Floating-point or bool input throws InvalidCastException, and a string must be exactly one
    // character long.
    value = Convert.ToChar(arg);
  }

  public override VariantType GetKind()
  {
    return VariantType.Char;
  }
}
