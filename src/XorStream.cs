using System;
using System.IO;

/// <summary>
/// XOR is its own inverse, so Read and Write apply the same per-position mask, and a file written
/// through this stream reads back through it.
/// </summary>
internal sealed class XorStream : Stream
{
  private readonly int key;
  private Stream file;
  
  public XorStream(Stream sport, int xor_bytes)
  {
    init_eval(sport);
    key = xor_bytes;
  }
  
  public Stream GetInnerStream()
  {
    return file;
  }
  
  void init_eval(Stream sport)
  {
    file = sport;
  }
  
  public override bool CanRead
  {
    get
    {
      return GetInnerStream().CanRead;
    }
  }
  
  public override bool CanSeek
  {
    get
    {
      return GetInnerStream().CanSeek;
    }
  }
  
  public override bool CanWrite
  {
    get
    {
      return GetInnerStream().CanWrite;
    }
  }
  
  public override void Flush()
  {
    GetInnerStream().Flush();
  }
  
  public override long Length
  {
    get
    {
      return GetInnerStream().Length;
    }
  }
  
  public override long Position
  {
    get
    {
      return GetInnerStream().Position;
    }
    set
    {
      GetInnerStream().Position = value;
    }
  }
  
  private byte eval_include(byte v, long idr)
  {
    // Only the low byte of key | idr is used. For example, key 0x30 at position 0x105 gives 0x135,
    // so the mask is 0x35.
    byte num = (byte)((uint)key | idr);
    return (byte)(v ^ num);
  }
  
  public override void Write(byte[] buffer, int offset, int count)
  {
    // Work on a copy so the caller's buffer keeps the plain bytes.
    byte[] array = new byte[count];
    System.Buffer.BlockCopy(buffer, offset, array, 0, count);
    // Take the position before writing, because the inner Write advances it.
    long position = Position;
    for (int index = 0; index < count; index++)
      array[index] = eval_include(array[index], position + (long)index);
    GetInnerStream().Write(array, 0, count);
  }
  
  public override int Read(byte[] buffer, int offset, int count)
  {
    long position = Position;
    byte[] array = new byte[count];
    int num = GetInnerStream().Read(array, 0, count);
    // Only the bytes actually read are unmasked; num can be below count, or 0 at end.
    for (int index = 0; index < num; index++)
      buffer[index + offset] = eval_include(array[index], position + (long)index);
    return num;
  }
  
  /// <summary>
  /// Masks come from Position, so seeking keeps decoding aligned with the file.
  /// </summary>
  public override long Seek(long offset, SeekOrigin origin)
  {
    return GetInnerStream().Seek(offset, origin);
  }
  
  public override void SetLength(long value)
  {
    GetInnerStream().SetLength(value);
  }
}
