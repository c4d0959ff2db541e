/*
 * Checks four things: XorStream masking, how IntVariant and EnumVariant convert their input,
 * TypeChecks.IsNullableType, and that Resources2 keeps a single resource manager. The helper Of
 * fills a variant and tags it with "source", so that the CopyFrom tests can check that the tag is
 * carried across.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class DataTests
{
  private static Variant Of(Variant variant, object value)
  {
    variant.SetValue(value);
    variant.SetTag("source");
    return variant;
  }

  [Fact]
  public void XorStreamMasksWhatItWritesAndReadsItBackPlain()
  {
    MemoryStream inner = new MemoryStream();
    XorStream xor = new XorStream(inner, 0x30);
    byte[] plain = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
    xor.Write(plain, 0, plain.Length);
    // Each byte is XORed with 0x30 ORed with the low byte of its position, so byte 1 at position 1
    // is written as 1 ^ 0x31 = 0x30.
    Assert.Equal(plain.Select((b, i) => (byte)(b ^ (byte)(0x30 | i))), inner.ToArray());

    // Seeking past the 256 boundary and then reading into index 0 checks that the mask follows the
    // stream position rather than the buffer index.
    xor.Seek(0x105, SeekOrigin.Begin);
    byte[] back = new byte[10];
    Assert.Equal(10, xor.Read(back, 0, 10));
    Assert.Equal(plain.Skip(0x105).Take(10), back);
  }

  [Fact]
  public void IntVariantSetValueWrapsAndTruncates()
  {
    IntVariant variant = new IntVariant();
    variant.SetValue(3000000000u);
    // 3000000000 is too large for Int32, so it wraps to 3000000000 - 4294967296 = -1294967296, and
    // the later -3.9 truncates toward zero.
    Assert.Equal(-1294967296, variant.GetInt());
    variant.SetValue(-3.9);
    Assert.Equal(-3, variant.GetInt());
  }

  [Fact]
  public void IntVariantCopyFromConvertsEachKindAndKeepsTheTag()
  {
    IntVariant variant = new IntVariant();
    // Doubles from a source variant round half to even here, so 2.5 gives 2 and 3.5 gives 4.
    Assert.Equal(2, ((IntVariant)variant.CopyFrom(Of(new DoubleVariant(), 2.5))).GetInt());
    Assert.Equal(4, ((IntVariant)variant.CopyFrom(Of(new DoubleVariant(), 3.5))).GetInt());
    Assert.Equal(42, ((IntVariant)variant.CopyFrom(Of(new StringVariant(), "42"))).GetInt());
    Assert.Equal(1, ((IntVariant)variant.CopyFrom(Of(new BooleanVariant(), true))).GetInt());
    Assert.Equal("source", variant.GetTag());

    IntVariant clone = (IntVariant)variant.Clone();
    Assert.Equal(1, clone.GetInt());
    Assert.Equal("source", clone.GetTag());
  }

  [Fact]
  public void EnumVariantRejectsNullAndSetsByNameOrNumber()
  {
    Assert.Throws<ArgumentException>(() => new EnumVariant(null));
    EnumVariant variant = new EnumVariant(DayOfWeek.Monday);
    variant.SetValue("Friday");
    Assert.Equal(DayOfWeek.Friday, variant.GetEnum());
    // A number maps to the enum member with that underlying value, so 2 gives Tuesday.
    variant.SetValue(2);
    Assert.Equal(DayOfWeek.Tuesday, variant.GetEnum());
  }

  [Fact]
  public void EnumVariantCopyFromConvertsTheListedKinds()
  {
    EnumVariant variant = new EnumVariant(DayOfWeek.Monday);
    // Another enum is copied by its number: FileAccess.ReadWrite is 3, which is
    // DayOfWeek.Wednesday.
    variant.CopyFrom(new EnumVariant(FileAccess.ReadWrite));
    Assert.Equal(DayOfWeek.Wednesday, variant.GetEnum());
    variant.CopyFrom(Of(new StringVariant(), "Saturday"));
    Assert.Equal(DayOfWeek.Saturday, variant.GetEnum());
    variant.CopyFrom(Of(new DoubleVariant(), 4.0));
    Assert.Equal(DayOfWeek.Thursday, variant.GetEnum());
    // Decimals truncate, so 5.9 gives 5, which is Friday.
    variant.CopyFrom(Of(new DecimalVariant(), 5.9m));
    Assert.Equal(DayOfWeek.Friday, variant.GetEnum());
    // A byte source is not one of the kinds EnumVariant converts, so CopyFrom throws.
    Assert.Throws<ArgumentOutOfRangeException>(() => variant.CopyFrom(Of(new ByteVariant(), 1)));
  }

  [Fact]
  public void TypeChecksKnowsNullableTypes()
  {
    Assert.True(TypeChecks.IsNullableType(typeof(int?)));
    Assert.False(TypeChecks.IsNullableType(typeof(int)));
    // A generic type other than Nullable<T> must not count as nullable.
    Assert.False(TypeChecks.IsNullableType(typeof(List<int>)));
  }

  [Fact]
  public void ResourceManagerIsMadeOnce()
  {
    Assert.Same(Resources2.GetResourceManager(), Resources2.GetResourceManager());
  }
}
