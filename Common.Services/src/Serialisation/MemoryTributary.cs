namespace Common.Services.Serialisation
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// An in-memory stream kept in blocks rather than one array, so large JSON and zip data need
    /// no single large buffer. Closing it keeps the data: a writer that closes the stream when it
    /// is disposed leaves it readable, which is how the JSON and zip helpers hand it on.
    /// </summary>
    public class MemoryTributary : Stream
    {
        private const int BlockSize = 64 * 1024;

        private readonly List<byte[]> _blocks = new List<byte[]>();
        private long _length;
        private long _position;

        public override bool CanRead => true;
        public override bool CanSeek => true;
        public override bool CanWrite => true;
        public override long Length => _length;

        public override long Position
        {
            get => _position;
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                _position = value;
            }
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = 0;
            while (read < count && _position < _length)
            {
                var block = _blocks[(int)(_position / BlockSize)];
                var inBlock = (int)(_position % BlockSize);
                var n = (int)Math.Min(Math.Min(count - read, BlockSize - inBlock), _length - _position);
                Buffer.BlockCopy(block, inBlock, buffer, offset + read, n);
                read += n;
                _position += n;
            }

            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (_position + count > _length)
                SetLength(_position + count);

            var written = 0;
            while (written < count)
            {
                var block = _blocks[(int)(_position / BlockSize)];
                var inBlock = (int)(_position % BlockSize);
                var n = Math.Min(count - written, BlockSize - inBlock);
                Buffer.BlockCopy(buffer, offset + written, block, inBlock, n);
                written += n;
                _position += n;
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Current:
                    Position = _position + offset;
                    break;
                case SeekOrigin.End:
                    Position = _length + offset;
                    break;
                default:
                    Position = offset;
                    break;
            }

            return _position;
        }

        /// <summary>
        /// Growing adds zeroed blocks; shrinking drops the blocks past the new end and clears the
        /// rest of the last one, so growing again reads zeros.
        /// </summary>
        public override void SetLength(long value)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException(nameof(value));

            var blocksNeeded = (int)((value + BlockSize - 1) / BlockSize);
            while (_blocks.Count < blocksNeeded)
                _blocks.Add(new byte[BlockSize]);
            if (_blocks.Count > blocksNeeded)
                _blocks.RemoveRange(blocksNeeded, _blocks.Count - blocksNeeded);
            if (value < _length && value % BlockSize != 0)
            {
                var last = _blocks[blocksNeeded - 1];
                Array.Clear(last, (int)(value % BlockSize), BlockSize - (int)(value % BlockSize));
            }

            _length = value;
        }

        /// <summary>
        /// Writes the whole content, from the start, to another stream.
        /// </summary>
        public void WriteTo(Stream stream)
        {
            var remaining = _length;
            foreach (var block in _blocks)
            {
                var n = (int)Math.Min(BlockSize, remaining);
                stream.Write(block, 0, n);
                remaining -= n;
                if (remaining == 0)
                    break;
            }
        }
    }
}
