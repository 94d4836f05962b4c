// 替身：旧版 Apache Thrift C# 库（0.9.x，同步 API）的 Thrift.Transport.TTransport。
// 只含 Thrift_Transport_TTransportWrap 调用的成员；新版 ApacheThrift 包（0.25）为异步 API，没有这些成员。
using System;

namespace Thrift.Transport
{
    /// <summary>传输层抽象基类：打开/关闭、读写字节、刷新</summary>
    public abstract class TTransport : IDisposable
    {
        public abstract bool IsOpen { get; }

        /// <summary>是否还能读取（此基类只看是否已打开）</summary>
        public virtual bool Peek()
        {
            return IsOpen;
        }

        public abstract void Open();

        public abstract void Close();

        public abstract int Read(byte[] buf, int off, int len);

        /// <summary>读满 len 字节，数据不够时抛出 EndOfFile</summary>
        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int ret = Read(buf, off + got, len - got);
                if (ret <= 0)
                {
                    throw new TTransportException(TTransportException.ExceptionType.EndOfFile, "Cannot read, Remote side has closed");
                }
                got += ret;
            }
            return got;
        }

        public virtual void Write(byte[] buf)
        {
            Write(buf, 0, buf.Length);
        }

        public abstract void Write(byte[] buf, int off, int len);

        public virtual void Flush()
        {
        }

        public virtual IAsyncResult BeginFlush(AsyncCallback callback, object state)
        {
            throw new TTransportException(TTransportException.ExceptionType.Unknown, "Asynchronous operations are not supported by this transport.");
        }

        public virtual void EndFlush(IAsyncResult asyncResult)
        {
            throw new TTransportException(TTransportException.ExceptionType.Unknown, "Asynchronous operations are not supported by this transport.");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool disposing);
    }
}
