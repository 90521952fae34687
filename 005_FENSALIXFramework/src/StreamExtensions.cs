/*
 * Extension helpers for reading whole streams into byte arrays, copying between streams, and
 * chaining StreamWriter writes. ReadAll and ReadToEnd read from position 0, while CopyToStream and
 * CopyToByteArray start at the current position. Only ReadToEnd restores the position afterward.
 */
using System;
using System.IO;

namespace FENSALIX.Framework
{
    public static class StreamExtensions
    {
        public static byte[] ReadAll(this Stream stream)
        {
            // Seeking to 0 needs a seekable stream, and Length must be known to size the buffer.
            // The position is left at the end afterward.
            stream.Seek(0L, SeekOrigin.Begin);

            // Read the bytes of the file in
            Byte[] content = new Byte[stream.Length];
            // A single Read call can return fewer bytes than asked for, for example on network
            // streams, so Read is repeated until the buffer is full or the stream ends.
            int read = 0, count;
            while (read < content.Length && (count = stream.Read(content, read, content.Length - read)) > 0)
                read += count;

            // A Read returning 0 before the buffer is full stops the loop early, and this check
            // turns that short count into an assertion failure.
            Asserter.Assert(read == stream.Length, $"Only read [{read}] bytes of a [{stream.Length}] stream.");

            return content;
        }

        /// <summary>
        /// Returns the writer so calls can chain, as in w.Append("id=").Append('7').
        /// </summary>
        public static StreamWriter Append(this StreamWriter stream, string value)
        {
            stream.Write(value);

            return stream;
        }

        public static StreamWriter Append(this StreamWriter stream, char value)
        {
            stream.Write(value);

            return stream;
        }

        public static void CopyToStream(this Stream source, Stream destination)
        {
            // The default buffer is 4 * 1024 = 4096 bytes.
            CopyToStream(source, destination, 4 * 1024);
        }

        public static void CopyToStream(this Stream source, Stream destination, int bufferSize)
        {
            if (destination == null)
            {
                throw new ArgumentNullException(nameof(destination));
            }
            if (bufferSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(bufferSize), "ArgumentOutOfRange_NeedPosNum");
            }
            // Order matters: a stream that can neither read nor write is treated as closed
            // (ObjectDisposedException) before the capability checks raise NotSupportedException.
            // The messages are plain key-like strings.
            if (!source.CanRead && !source.CanWrite)
            {
                throw new ObjectDisposedException(null, "ObjectDisposed_StreamClosed");
            }
            if (!destination.CanRead && !destination.CanWrite)
            {
                throw new ObjectDisposedException(nameof(destination), "ObjectDisposed_StreamClosed");
            }
            if (!source.CanRead)
            {
                throw new NotSupportedException("NotSupported_UnreadableStream");
            }
            if (!destination.CanWrite)
            {
                throw new NotSupportedException("NotSupported_UnwritableStream");
            }

            byte[] buffer = new byte[bufferSize];
            int read;
            // Copies from the source's current position until Read returns 0. The destination is
            // not flushed here.
            while((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        public static byte[] CopyToByteArray(this Stream input)
        {
            using (var ms = new MemoryStream())
            {
                // Starts at the input's current position, so a partly read stream yields only its
                // remaining bytes.
                CopyToStream(input, ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads from the start into a buffer that doubles when full. It stops at the end of the
        /// stream, or when the limit check below fires, then trims the result to the bytes counted.
        /// </summary>
        public static byte[] ReadToEnd(this System.IO.Stream stream, int breakAfterBytes)
        {
            long originalPosition = 0;

            if (stream.CanSeek)
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }

            // The first block is min(4096, breakAfterBytes). With breakAfterBytes 0, the first
            // Read asks for 0 bytes and returns 0, so the result is an empty array.
            int block_size = (4 * 1024) < breakAfterBytes ? (4*1024) : breakAfterBytes;

            try
            {
                byte[] readBuffer = new byte[block_size];
                int totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    if (totalBytesRead == readBuffer.Length)
                    {
                        // A full buffer is probed with one ReadByte. If that returns -1, the next
                        // Read asks for zero bytes, returns 0, and the loop ends with the buffer
                        // as is.
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            // The probed byte is stored at index totalBytesRead but counted only
                            // if reading continues. Example: a limit of 10 on a 100-byte stream
                            // fills 10 bytes, probes byte 11, grows the buffer to 20, and breaks
                            // since 10 <= 10, returning 10 bytes.
                            if (breakAfterBytes <= totalBytesRead)
                            {
                                break;
                            }
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // The buffer usually has spare room after doubling. With a limit of 10000 on a
                // 5000-byte stream it grows to 8192 and is copied down to exactly 5000 bytes.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                // Runs on success and on exceptions alike, so a seekable stream always gets back
                // the position it had before the call.
                if (stream.CanSeek)
                {
                    stream.Position = originalPosition;
                }
            }
        }
    }
}
