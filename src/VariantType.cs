/// <summary>
/// Lists the kinds that each Variant subclass reports from GetKind.
/// </summary>
internal enum VariantType
{
  Byte,
  SByte,
  Int16,
  UInt16,
  Int32,
  UInt32,
  Int64,
  Double,
  Decimal,
  Char,
  Boolean,
  String,
  Enum,
  IntPtr,
  UIntPtr
}
