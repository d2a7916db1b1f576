// Stand-in for Windows.Storage.Streams: buffers are byte arrays.
using System;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    public sealed class Buffer : IBuffer
    {
        internal readonly byte[] Bytes;

        internal Buffer(byte[] bytes)
        {
            Bytes = bytes;
        }

        public uint Length
        {
            get { return (uint)Bytes.Length; }
        }
    }

    public sealed class DataReader : IDisposable
    {
        readonly byte[] bytes;
        int position;

        DataReader(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            // Only this stub's Buffer is accepted; any other IBuffer throws InvalidCastException,
            // while the Windows DataReader reads any buffer.
            return new DataReader(((Buffer)buffer).Bytes);
        }

        public void ReadBytes(byte[] value)
        {
            Array.Copy(bytes, position, value, 0, value.Length);
            position += value.Length;
        }

        public void Dispose()
        {
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IRandomAccessStream : IDisposable
    {
    }

    public interface IRandomAccessStreamWithContentType : IRandomAccessStream
    {
    }

    /// <summary>A random access stream over a file.</summary>
    internal sealed class RandomAccessFileStream : IRandomAccessStreamWithContentType
    {
        internal readonly global::System.IO.Stream Stream;

        internal RandomAccessFileStream(global::System.IO.Stream stream)
        {
            Stream = stream;
        }

        public void Dispose()
        {
            Stream.Dispose();
        }
    }

    public sealed class RandomAccessStreamReference
    {
        internal RandomAccessFileStream Stream;

        public static RandomAccessStreamReference CreateFromStream(IRandomAccessStream stream)
        {
            // Any stream but RandomAccessFileStream fails the cast here; the Windows method takes
            // any IRandomAccessStream.
            return new RandomAccessStreamReference { Stream = (RandomAccessFileStream)stream };
        }
    }
}
