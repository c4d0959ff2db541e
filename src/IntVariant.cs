/*
 * Holds an int as a Variant of kind Int32 and converts other values and variants into it. SetValue
 * takes a boxed object, while CopyFrom dispatches on the source's kind, casts the source to the
 * matching variant class and copies its tag. The two paths treat fractions differently: SetValue
 * truncates with casts, while CopyFrom rounds with Convert.ToInt32.
 */
using System;

internal sealed class IntVariant : Variant
{
  private int value;

  public int GetInt()
  {
    return value;
  }

  public void SetInt(int arg)
  {
    value = arg;
  }

  public override object GetValue()
  {
    return GetInt();
  }

  public override void SetValue(object arg)
  {
    if (arg is long)
    {
      // Wider integer types are cast, which in an unchecked context keeps the low 32 bits:
      // 4294967297L becomes 1, and uint 4294967295 becomes -1.
      SetInt((int)(long)arg);
      return;
    }
    if (arg is ushort)
    {
      SetInt((ushort)arg);
      return;
    }
    if (arg is uint)
    {
      SetInt((int)(uint)arg);
      return;
    }
    if (arg is ulong)
    {
      SetInt((int)(ulong)arg);
      return;
    }
    if (arg is float)
    {
      SetInt((int)(float)arg);
      return;
    }
    if (arg is double)
    {
      // Floating values are truncated toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
      SetInt((int)(double)arg);
      return;
    }
    // Everything else, such as bool, string or decimal, goes through Convert.ToInt32, which throws
    // when the value does not fit.
    SetInt(Convert.ToInt32(arg));
  }

  public override Variant Clone()
  {
    IntVariant copy = new IntVariant();
    copy.SetInt(value);
    copy.SetTag(GetTag());
    return copy;
  }

  public override VariantType GetKind()
  {
    return VariantType.Int32;
  }

  public override Variant CopyFrom(Variant source)
  {
    SetTag(source.GetTag());
    // The tag is already copied when an unlisted kind reaches the default branch and throws.
    switch (source.GetKind())
    {
      case VariantType.Byte:
        SetInt(((ByteVariant)source).GetByte());
        break;
      case VariantType.Int16:
        SetInt(((Int16Variant)source).GetShort());
        break;
      case VariantType.Int64:
        SetInt((int)((Int64Variant)source).GetLong());
        break;
      case VariantType.Int32:
        SetInt(((IntVariant)source).GetInt());
        break;
      case VariantType.UInt16:
        SetInt(((UInt16Variant)source).GetUShort());
        break;
      case VariantType.UInt32:
        SetInt((int)((UInt32Variant)source).GetUInt());
        break;
      case VariantType.Double:
        // Unlike SetValue, the double is rounded half to even: 2.7 gives 3 and 2.5 gives 2.
        SetInt(Convert.ToInt32(((DoubleVariant)source).GetDouble()));
        break;
      case VariantType.Enum:
        SetInt(Convert.ToInt32(((EnumVariant)source).GetEnum()));
        break;
      case VariantType.String:
        // The string must hold an integer in the current culture's format or Convert.ToInt32
        // throws; a null string gives 0.
        SetInt(Convert.ToInt32(((StringVariant)source).GetString()));
        break;
      case VariantType.IntPtr:
        SetInt((int)((IntPtrVariant)source).GetIntPtr());
        break;
      case VariantType.UIntPtr:
        SetInt((int)(uint)((UIntPtrVariant)source).GetUIntPtr());
        break;
      case VariantType.SByte:
        SetInt(((SByteVariant)source).GetSByte());
        break;
      case VariantType.Boolean:
        // true maps to 1 and false to 0.
        SetInt(((BooleanVariant)source).GetBool() ? 1 : 0);
        break;
      case VariantType.Decimal:
        SetInt((int)((DecimalVariant)source).GetDecimal());
        break;
      case VariantType.Char:
        SetInt(((CharVariant)source).GetChar());
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
    return this;
  }
}
