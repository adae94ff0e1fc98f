using System;
using System.IO;

/// <summary>
/// 使用键值和字节位置对基础流的数据进行编码的流.
/// </summary>
internal sealed class KeyedStream : Stream
{
  /// <summary>
  /// 当前流的编码键值.
  /// </summary>
  private readonly int EncodeKeyValue;

  /// <summary>
  /// 被包装的基础流.
  /// </summary>
  private Stream BaseStream;

    #region Constructor

  /// <summary>
  /// 初始化指定基础流的 <see cref="KeyedStream"/> 类的新实例.
  /// </summary>
  /// <param name="baseStream">将要包装的基础流.</param>
  /// <param name="encodeKeyValue">指定当前流的编码键值.</param>
  public KeyedStream(Stream baseStream, int encodeKeyValue)
  {
    this.BaseStream = baseStream;
    this.EncodeKeyValue = encodeKeyValue;
  }

    #endregion

  /// <summary>
  /// 返回被包装的基础流.
  /// </summary>
  public Stream GetInner()
  {
    return BaseStream;
  }

  #region Properties

  /// <summary>
  /// 获取一个值, 该值指示基础流是否支持读取.
  /// </summary>
  public override bool CanRead
  {
    get { return BaseStream.CanRead; }
  }

  /// <summary>
  /// 获取一个值, 该值指示基础流是否支持查找.
  /// </summary>
  public override bool CanSeek
  {
    get { return BaseStream.CanSeek; }
  }

  /// <summary>
  /// 获取一个值, 该值指示基础流是否支持写入.
  /// </summary>
  public override bool CanWrite
  {
    get { return BaseStream.CanWrite; }
  }

  /// <summary>
  /// 清理基础流的所有缓冲区, 使得所有缓冲数据都将写入基础设备.
  /// </summary>
  public override void Flush()
  {
    BaseStream.Flush();
  }

  /// <summary>
  /// 获取基础流的长度 (以字节为单位).
  /// </summary>
  public override long Length
  {
    get { return BaseStream.Length; }
  }

  /// <summary>
  /// 获取或设置基础流的当前位置.
  /// </summary>
  public override long Position
  {
    get { return BaseStream.Position; }
    set { BaseStream.Position = value; }
  }

  #endregion

  private byte DoEncode(byte b, long physicalOffset)
  {
    byte mask = (byte)((uint)this.EncodeKeyValue | physicalOffset);
    return (byte)(b ^ mask);
  }

  /// <summary>
  /// 使用从缓冲区读取的数据将字节块写入该流.
  /// </summary>
  /// <param name="buffer">包含要写入该流的数据的缓冲区. </param>
  /// <param name="offset"> buffer 中的从零开始的字节偏移量, 从此处开始将字节复制到该流.</param>
  /// <param name="length">要写入该流的最大字节数.</param>
  public override void Write(byte[] buffer, int offset, int length)
  {
    byte[] encoded = new byte[length];
    Buffer.BlockCopy(buffer, offset, encoded, 0, length);
    long physicalOffset = this.Position;
    for (int i = 0; i < length; i++)
      {
          encoded[i] = DoEncode(encoded[i], physicalOffset + i);
      }
      BaseStream.Write(encoded, 0, length);
  }

    /// <summary>
    /// 从当前流中读取字节块并将其写入缓冲区.
    /// </summary>
    /// <param name="buffer">用于接收读取数据的缓冲区. </param>
    /// <param name="offset"> buffer 中的从零开始的字节偏移量, 从此处开始存放读取的数据.</param>
    /// <param name="length">要读取的最大字节数.</param>
  public override int Read(byte[] buffer, int offset, int length)
  {
    long physicalOffset = Position;
    byte[] raw = new byte[length];
    int realLength = BaseStream.Read(raw, 0, length);
    for (int i = 0; i < realLength; i++)
      {
          buffer[i + offset] = DoEncode(raw[i], physicalOffset + i);
      }
    return realLength;
  }

    /// <summary>
    /// 将该流的当前位置设置为给定值.
    /// </summary>
    /// <param name="offset">相对于 origin 参数的字节偏移量.</param>
    /// <param name="origin">SeekOrigin 类型的值, 指示用于获取新位置的参考点. </param>
  public override long Seek(long offset, SeekOrigin origin)
  {
    return BaseStream.Seek(offset, origin);
  }

    /// <summary>
    /// 将该基础流的长度设置为指定的值.
    /// </summary>
    /// <param name="value">该基础流的所需长度（以字节为单位).</param>
  public override void SetLength(long value)
  {
    BaseStream.SetLength(value);
  }
}
