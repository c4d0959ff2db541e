/*
 * Holds a non-null System.Enum value as a Variant of kind Enum and converts other variants into
 * it. Conversions in SetValue and CopyFrom target the enum type of the value currently held, so
 * the value given to the constructor fixes that type until SetEnum is passed a value of another
 * enum type.
 */
using System;

internal sealed class EnumVariant : Variant
{
  private Enum value;

  public EnumVariant(Enum arg)
  {
    if (arg == null)
    {
      throw new ArgumentException();
    }
    value = arg;
  }

  public Enum GetEnum()
  {
    return value;
  }

  public void SetEnum(Enum arg)
  {
    if (arg == null)
    {
      throw new ArgumentException();
    }
    value = arg;
  }

  public override object GetValue()
  {
    return GetEnum();
  }

  /// <summary>
  /// arg.ToString() is parsed as a member name or a numeric string such as "1"; an undefined name
  /// makes Enum.Parse throw, and a null arg fails on ToString.
  /// </summary>
  public override void SetValue(object arg)
  {
    SetEnum((Enum)Enum.Parse(GetEnum().GetType(), arg.ToString()));
  }

  public override VariantType GetKind()
  {
    return VariantType.Enum;
  }

  public override Variant CopyFrom(Variant source)
  {
    // The tag is copied first, so a kind that has no case still changes the tag before the default
    // branch throws.
    SetTag(source.GetTag());
    switch (source.GetKind())
    {
      case VariantType.Int64:
        SetEnum((Enum)Enum.ToObject(value.GetType(), ((Int64Variant)source).GetLong()));
        break;
      case VariantType.Int32:
        SetEnum((Enum)Enum.ToObject(value.GetType(), ((IntVariant)source).GetInt()));
        break;
      case VariantType.Double:
        // Convert.ToInt64 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
        SetEnum((Enum)Enum.ToObject(value.GetType(), Convert.ToInt64(((DoubleVariant)source).GetDouble())));
        break;
      case VariantType.UInt32:
        SetEnum((Enum)Enum.ToObject(value.GetType(), ((UInt32Variant)source).GetUInt()));
        break;
      case VariantType.Char:
        SetEnum((Enum)Enum.ToObject(value.GetType(), ((CharVariant)source).GetChar()));
        break;
      case VariantType.Decimal:
        // The cast truncates toward zero, so 2.9m becomes 2 and -2.9m becomes -2.
        SetEnum((Enum)Enum.ToObject(value.GetType(), (long)((DecimalVariant)source).GetDecimal()));
        break;
      case VariantType.UInt16:
        SetEnum((Enum)Enum.ToObject(value.GetType(), ((UInt16Variant)source).GetUShort()));
        break;
      case VariantType.Int16:
        SetEnum((Enum)Enum.ToObject(value.GetType(), ((Int16Variant)source).GetShort()));
        break;
      case VariantType.String:
        SetEnum((Enum)Enum.Parse(value.GetType(), ((StringVariant)source).GetString()));
        break;
      case VariantType.Enum:
        {
          Type type = value.GetType();
          Enum other = ((EnumVariant)source).GetEnum();
          // A value of the same enum type is stored as is; a value of another enum type is rebuilt
          // in the held type by Enum.ToObject.
          if (other.GetType() == type)
          {
            SetEnum(other);
          }
          else
          {
            SetEnum((Enum)Enum.ToObject(type, other));
          }
        }
        break;
      default:
        throw new ArgumentOutOfRangeException();
    }
    return this;
  }

  public override Variant Clone()
  {
    EnumVariant copy = new EnumVariant(value);
    copy.SetTag(GetTag());
    return copy;
  }
}
