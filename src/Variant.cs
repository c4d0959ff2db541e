internal abstract class Variant
{
  private object tag;

  public object GetTag()
  {
    return tag;
  }

  public void SetTag(object arg)
  {
    tag = arg;
  }

  public abstract object GetValue();

  public abstract void SetValue(object arg);

  public abstract VariantType GetKind();

  /// <summary>
  /// The tag is set first, then the value goes through SetValue, so each kind converts it its own way.
  /// </summary>
  public virtual Variant CopyFrom(Variant source)
  {
    SetTag(source.GetTag());
    SetValue(source.GetValue());
    return this;
  }

  public virtual Variant Clone()
  {
    return (Variant)MemberwiseClone();
  }
}
