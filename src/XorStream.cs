/*
 * Wraps a stream and masks each byte written and read with the low byte of key OR that byte's
 * stream position, so reading from the position where bytes were written restores them. Length,
 * position, seeking, flushing and SetLength pass straight through to the inner stream.
 */
using System;
using System.IO;

internal sealed class XorStream : Stream
{
  private readonly int key;
  private Stream innerStream;
  
  public XorStream(Stream stream, int key)
  {
    SetInnerStream(stream);
    this.key = key;
  }
  
  public Stream GetInnerStream()
  {
    return innerStream;
  }
  
  void SetInnerStream(Stream stream)
  {
    innerStream = stream;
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
  
  private byte ApplyMask(byte value, long position)
  {
    // Only the low byte of key | position is used. For example, key 0x30 at position 0x105 gives
    // 0x135, so the mask is 0x35.
    return (byte)(value ^ ((uint)key | position));
  }
  
  public override void Write(byte[] buffer, int offset, int count)
  {
    byte[] array = new byte[count];
    Buffer.BlockCopy(buffer, offset, array, 0, count);
    // Position is read before the inner write advances it, so each byte's mask uses its own
    // offset; masking works on a copy, leaving the caller's buffer unchanged.
    long position = Position;
    for (int index = 0; index < count; index++)
      array[index] = ApplyMask(array[index], position + index);
    GetInnerStream().Write(array, 0, count);
  }
  
  public override int Read(byte[] buffer, int offset, int count)
  {
    // Captured before the inner read moves the position; both Read and Write depend on the inner
    // stream being able to report Position.
    long position = Position;
    byte[] array = new byte[count];
    int read = GetInnerStream().Read(array, 0, count);
    // Only the bytes actually read are unmasked; read can be below count, or 0 at end.
    for (int index = 0; index < read; index++)
      buffer[index + offset] = ApplyMask(array[index], position + index);
    return read;
  }
  
  /// <summary>
  /// Seeking moves only the inner position; since the mask comes from position, later reads and
  /// writes mask with the new offsets.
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
