using System;
using System.IO;
using System.Collections.Generic;

namespace FENSALIX.Framework.IO
{
    /// <summary>
    /// A stream that holds its data in a list of fixed-size blocks, not in one contiguous array, so
    /// growing it never copies earlier data. Writes always go to the newest block. Reads find their
    /// block from the position divided by the block size.
    /// </summary>
    public class SegmentedMemoryStream : Stream
    {
        #region Defaults

        /// <summary>
        /// Each block is 8192 bytes unless the other constructor is used.
        /// </summary>
        private const uint DEFAULT_BUFFER_BLOCK_SIZE = 8192u;

        #endregion Defaults

        #region Fields

        private readonly uint _bufferBlockSize;
        private ArraySegment<byte> _currentSegment;
        private ArraySegment<byte> _lastReadSegment;
        /// <summary>
        /// Maps each segment to the number of bytes written into it. Read relies on this fill level
        /// to know where valid data ends within a block.
        /// </summary>
        private Dictionary<ArraySegment<byte>, long> _segmentPositions = new Dictionary<ArraySegment<byte>, long>();
        private List<ArraySegment<byte>> _bufferList = new List<ArraySegment<byte>>();
        private bool _canRead = true;
        private bool _canSeek;
        private bool _canWrite = true;
        private long _length;
        private long _position;
        private long _currentSegmentPosition;
        #endregion Fields

        #region Constructors

        public SegmentedMemoryStream()
        {
            // The default constructor is always chained, so _canSeek is set on every path. The
            // sized constructor then overwrites the block size.
            this._bufferBlockSize = SegmentedMemoryStream.DEFAULT_BUFFER_BLOCK_SIZE;
            this._canSeek = true;
        }

        public SegmentedMemoryStream(uint allocationBlockSize)
            : this()
        {
            this._bufferBlockSize = allocationBlockSize;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the waster space.
        /// </summary>
        public long WastedSpace { get; private set; }

        /// <summary>
        /// Gets the segments.
        /// </summary>
        public List<ArraySegment<byte>> Segments
        {
            get { return this._bufferList; }
        }

        /// <summary>
        /// Gets the segment count.
        /// </summary>
        public long SegmentCount
        {
            get { return this._bufferList.Count; }
        }

        #endregion Properties

        #region Overrides

        /// <summary>
        /// Gets a value indicating whether this instance can read.
        /// </summary>
        /// <returns>A Boolean value indicating whether the current stream
        /// supports reading.</returns>
        public override bool CanRead
        {
            get { return this._canRead; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can seek.
        /// </summary>
        /// <returns>A Boolean value indicating whether the current stream
        /// supports seeking.</returns>
        public override bool CanSeek
        {
            get { return this._canSeek; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can write.
        /// </summary>
        /// <returns>A Boolean value indicating whether the current stream
        /// supports writing.</returns>
        public override bool CanWrite
        {
            get { return this._canWrite; }
        }

        /// <summary>
        /// When overridden in a derived class, clears all buffers for this stream
        /// and causes any buffered data to be written to the underlying device.
        /// </summary>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs.</exception>
        public override void Flush()
        {
            return;
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <returns>A long value representing the length of the stream
        /// in bytes.</returns>
        /// <exception cref="T:System.NotSupportedException">A class derived from Stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Length
        {
            get { return this._length; }
        }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <returns>The current position within the stream.</returns>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Position
        {
            get { return this._position; }
            set 
            { 
                this._position = value;
                // Reads take the offset within the segment from the position.
            }
        }

        /// <summary>
        /// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between <paramref name="offset"/> and (<paramref name="offset"/> + <paramref name="count"/> - 1) replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>
        /// The total number of bytes read into the buffer. This might be less than the number of bytes requested if that number of bytes are not currently available, or zero if the end of the stream is reached.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">The sum of <paramref name="offset"/> and <paramref name="count"/> is larger than the buffer length. </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="buffer"/> is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException"><paramref name="offset"/> or <paramref name="count"/> is negative. </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support reading. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            bool doneReading = false;
            int totalBytesRead = 0;

            int currentSegmentIndex;
            // Index is position / block size. For example, with 8192-byte blocks, position 10000
            // falls in segment 1.
            ArraySegment<byte> currentSegment = this.getSegmentForRead(out doneReading, out currentSegmentIndex);

            if (this._position >= this._length)
            {
                doneReading = true;
            }

            // The offset within the segment follows from the position.
            long readSegmentPosition = this._position % this._bufferBlockSize;
            if (_lastReadSegment != currentSegment)
            {
                _lastReadSegment = currentSegment;
            }

            if (!doneReading)
            {
                // The expression reduces to the fill level of the segment, capped by count.
                int bytesToRead = Math.Min((int)this._bufferBlockSize - (int)(this._bufferBlockSize - this._segmentPositions[currentSegment]), count);

                // A block written to its full size counts as full, so the read limit comes from
                // the block size and not from the fill level.
                bool isAtEndOfSegment = (int)this._segmentPositions[currentSegment] == this._bufferBlockSize;

                if (!isAtEndOfSegment)
                {
                    bytesToRead = Math.Min(bytesToRead, (int)(this._segmentPositions[currentSegment] - readSegmentPosition));
                }
                else
                {
                    bytesToRead = Math.Min(bytesToRead, (int)(this._bufferBlockSize - readSegmentPosition));
                }

                if (bytesToRead > 0)
                {
                    Buffer.BlockCopy(currentSegment.Array, (int)readSegmentPosition, buffer, offset, bytesToRead);

                    this._position += bytesToRead;
                    readSegmentPosition += bytesToRead;
                    totalBytesRead = bytesToRead;

                    if (count - bytesToRead > 0)
                    {
                        // Any remainder is read by recursing, which moves on to the next segment
                        // once this one is used up. The recursion stops when no bytes are read.
                        totalBytesRead += this.Read(buffer, offset + bytesToRead, count - bytesToRead);
                    }
                }
            }
            return totalBytesRead;
        }

        /// <summary>
        /// Sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the <paramref name="origin"/> parameter.</param>
        /// <param name="origin">A value of type <see cref="T:System.IO.SeekOrigin"/> indicating the reference point used to obtain the new position.</param>
        /// <returns>
        /// The new position within the current stream.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support seeking, such as if the stream is constructed from a pipe or console output. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Seek(long offset, SeekOrigin origin)
        {
            switch(origin)
            {
                case SeekOrigin.Begin:
                    // Seek only updates the position. Reads take the offset within the segment
                    // from the position.
                    this._position = offset;
                    break;
                case SeekOrigin.Current:
                    this._position += offset;
                    break;
                case SeekOrigin.End:
                    // For SeekOrigin.End, the offset is added to the length, so a negative
                    // offset moves backward.
                    this._position = this._length + offset;
                    break;
            }

            return _position;
        }

        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support both writing and seeking.</exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override void SetLength(long value)
        {
            // Shrinking drops the blocks past the new end; growing appends zero bytes. The
            // position is kept.
            long position = this._position;
            if (value < this._length)
            {
                int keep = (int)((value + this._bufferBlockSize - 1) / this._bufferBlockSize);
                for (int i = keep; i < this._bufferList.Count; i++)
                {
                    this._segmentPositions.Remove(this._bufferList[i]);
                }
                this._bufferList.RemoveRange(keep, this._bufferList.Count - keep);
                if (keep == 0)
                {
                    this._currentSegment = new ArraySegment<byte>();
                    this._currentSegmentPosition = 0;
                }
                else
                {
                    this._currentSegment = this._bufferList[keep - 1];
                    this._currentSegmentPosition = value - (keep - 1) * (long)this._bufferBlockSize;
                    this._segmentPositions[this._currentSegment] = this._currentSegmentPosition;
                }
                this._length = value;
            }
            else if (value > this._length)
            {
                byte[] zeros = new byte[this._bufferBlockSize];
                while (this._length < value)
                {
                    this.Write(zeros, 0, (int)Math.Min(zeros.Length, value - this._length));
                }
            }
            this._position = position;
        }

        /// <summary>
        /// Writes the specified buffer.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            do
            {
                // Allocation is lazy. The first block appears on the first write, and each new block
                // appears only when the current one is full.
                if (this.shouldGrowInternalBuffer())
                {
                    this.growInternalBuffer();
                }

                // Writes at most the room left in the current block. For example, with 8192-byte
                // blocks, 8000 bytes used and a 500-byte write, 192 bytes go here and 308 go to a new
                // block.
                int bytesToWrite = Math.Min((int)this._bufferBlockSize - (int)this._currentSegmentPosition, count);

                if (bytesToWrite > 0)
                {
                    Buffer.BlockCopy(buffer, offset, this._currentSegment.Array, (int)this._currentSegmentPosition, bytesToWrite);
                    this._currentSegmentPosition += bytesToWrite;
                    this._length += bytesToWrite;
                    this._position += bytesToWrite;
                    // Records how full this block now is, for Read to use.
                    this._segmentPositions[this._currentSegment] = _currentSegmentPosition;
                }

                // The remainder is written by the next pass, which grows a new block first.
                offset += bytesToWrite;
                count -= bytesToWrite;
            }
            while (count > 0);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.IO.Stream"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            this._canSeek = false;
            this._canRead = false;
            this._canWrite = false;
            // Drops the last block if nothing was written into it. Otherwise the unused tail of
            // that block is counted as wasted space.
            if (_currentSegment.Count - _currentSegmentPosition == this._bufferBlockSize)
            {
                _bufferList.RemoveAt(_bufferList.Count - 1);
            }
            else
            {
                WastedSpace += _currentSegment.Count - _currentSegmentPosition;
            }
            base.Dispose(disposing);
        }

        #endregion Overrides

        #region Utilities

        private void growInternalBuffer()
        {
            this._currentSegment = this.allocateNewSegment();
            this._segmentPositions[this._currentSegment] = this._currentSegmentPosition;
        }

        private bool shouldGrowInternalBuffer()
        {
            return this._currentSegment.Array == null || this._currentSegmentPosition >= this._bufferBlockSize;
        }

        private ArraySegment<byte> allocateNewSegment()
        {
            // Adds the unused tail of the outgoing block to WastedSpace. On the first allocation
            // the default segment has a count of zero.
            this.WastedSpace += this._currentSegment.Count - this._currentSegmentPosition;
            ArraySegment<byte> newSegment = new ArraySegment<byte>(new byte[this._bufferBlockSize]);
            this._bufferList.Add(newSegment);
            this._currentSegmentPosition = 0;
            return newSegment;
        }

        private ArraySegment<byte> getSegmentForRead(out bool doneReading, out int segmentIndex)
        {
            doneReading = false;
            ArraySegment<byte> result = new ArraySegment<byte>();
            segmentIndex = (int)(_position / this._bufferBlockSize);

            // A position exactly at the end of the last block maps to one index past it, so the
            // last block is returned instead.
            if (segmentIndex == this._bufferList.Count)
            {
                if (this._bufferList.Count > 0)
                {
                    result = this._bufferList[this._bufferList.Count - 1];
                }
            }
            else if (segmentIndex > this._bufferList.Count)
            {
                doneReading = true;
            }
            else
            {
                result = this._bufferList[segmentIndex];
            }
            return result;
        }
        #endregion Utilities
    }
}
