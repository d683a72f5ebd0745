using System;
using System.IO;

namespace ElleLia.Common
{
    /// <summary>
    /// Passes every call to the wrapped stream, but leaves that stream open when it is disposed,
    /// so a reader that disposes its stream (an image decoder) can't close the caller's one.
    /// </summary>
    public class WrappingStream : Stream
    {
        private Stream _stream;

        public WrappingStream(Stream stream)
        {
            _stream = stream;
        }

        private Stream Inner
        {
            get
            {
                if (_stream == null)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                return _stream;
            }
        }

        public override bool CanRead { get { return _stream != null && _stream.CanRead; } }
        public override bool CanSeek { get { return _stream != null && _stream.CanSeek; } }
        public override bool CanWrite { get { return _stream != null && _stream.CanWrite; } }
        public override long Length { get { return Inner.Length; } }
        public override long Position { get { return Inner.Position; } set { Inner.Position = value; } }
        public override void Flush() { Inner.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return Inner.Read(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { return Inner.Seek(offset, origin); }
        public override void SetLength(long value) { Inner.SetLength(value); }
        public override void Write(byte[] buffer, int offset, int count) { Inner.Write(buffer, offset, count); }

        protected override void Dispose(bool disposing)
        {
            _stream = null;
            base.Dispose(disposing);
        }
    }
}
