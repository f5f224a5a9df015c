// Stand-in for Apache Thrift 0.9.x C# runtime: Thrift.Transport.TTransport and TTransportException.
using System;

namespace Thrift.Transport
{
  /// <summary>
  /// Byte source and sink under a protocol.
  /// </summary>
  public abstract class TTransport : IDisposable
  {
    public abstract bool IsOpen { get; }

    public abstract void Open();

    public abstract void Close();

    public abstract int Read(byte[] buf, int off, int len);

    public abstract void Write(byte[] buf, int off, int len);

    public virtual void Flush()
    {
    }

    /// <summary>
    /// Reads exactly len bytes; a Read that returns nothing ends the stream with EndOfFile.
    /// </summary>
    public int ReadAll(byte[] buf, int off, int len)
    {
      int got = 0;
      while (got < len)
      {
        int ret = Read(buf, off + got, len - got);
        if (ret <= 0)
        {
          throw new TTransportException(TTransportException.ExceptionType.EndOfFile,
            "Cannot read, Remote side has closed");
        }
        got += ret;
      }
      return got;
    }

    public void Dispose()
    {
      Dispose(true);
    }

    protected abstract void Dispose(bool disposing);
  }

  [Serializable]
  public class TTransportException : TException
  {
    protected ExceptionType type;

    public TTransportException(ExceptionType type, string message)
      : base(message)
    {
      this.type = type;
    }

    public ExceptionType Type
    {
      get { return type; }
    }

    public enum ExceptionType
    {
      Unknown,
      NotOpen,
      AlreadyOpen,
      TimedOut,
      EndOfFile
    }
  }
}
