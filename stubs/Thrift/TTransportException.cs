// 替身：旧版 Apache Thrift C# 库的 Thrift.Transport.TTransportException（TTransport 抛出的异常）。
using System;

namespace Thrift.Transport
{
    /// <summary>传输层错误，带错误类型</summary>
    public class TTransportException : Exception
    {
        /// <summary>
        /// Thrift also defines NotOpen, AlreadyOpen, TimedOut and Interrupted.
        /// </summary>
        public enum ExceptionType
        {
            Unknown,
            EndOfFile
        }

        public ExceptionType Type { get; private set; }

        public TTransportException(ExceptionType type, string message)
            : base(message)
        {
            Type = type;
        }
    }
}
