using System;
using System.IO;
using System.Text;

namespace FENSALIX.Framework
{
    public static class StreamUtility
    {
        const int COPY_STREAM_BUFFER_SIZE = 4096;

        /// <summary>
        /// Copies a stream to a stream - will begin reading from the CURRENT position of the stream.
        /// the stream will be left at its current position
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            // Copies from the current input position onwards.
            byte[] buffer = new byte[COPY_STREAM_BUFFER_SIZE];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, COPY_STREAM_BUFFER_SIZE)) > 0)
            {
                output.Write(buffer, 0, bytesRead);

                // Only a read of zero bytes marks the end of the stream; short reads continue.
            }

            //flush the output buffer
            output.Flush();
        }

        public static void CopyStream(Stream input, Stream output, Encoding textEncoding, Action<char[], int, int> charProcessor)
        {
            char[] bytes = new char[COPY_STREAM_BUFFER_SIZE];
            int bytesRead = bytes.Length;
            var strmReader = new StreamReader(input, textEncoding);
            var strmWriter = new StreamWriter(output, textEncoding);
            while (bytesRead > 0)
            {
                // charProcessor receives only the bytesRead characters that were just read.
                // Only bytesRead characters are written.
                bytesRead = strmReader.Read(bytes, 0, bytes.Length);
                charProcessor?.Invoke(bytes, 0, bytesRead);
                strmWriter.Write(bytes, 0, bytesRead);
            }
            strmWriter.Flush();
            output.Flush();
            // Setting Position requires a seekable output. The output is rewound so it is ready to
            // read, and the reader and writer are not disposed, so both streams remain open.
            output.Position = 0;
        }

        public static long CopyStream(Stream input, Stream output, long byteCount)
        {
            byte[] bytes = new byte[COPY_STREAM_BUFFER_SIZE];
            long totalBytesRead = 0;
            int bytesRead;
            // Caps each read at the bytes still wanted; for example byteCount 5000 reads 4096
            // bytes and then 904.
            while ((bytesRead = input.Read(bytes, 0, getBytesToRead(byteCount - totalBytesRead))) > 0)
            {
                totalBytesRead += bytesRead;
                output.Write(bytes, 0, bytesRead);

                // The loop ends once byteCount bytes have been copied; short reads continue.
                if (totalBytesRead >= byteCount)
                {
                    break;  //we are done reading the requested number of bytes
                }
            }

            //flush the output buffer
            output.Flush();

            return totalBytesRead;
        }

        /// <summary>
        /// Never returns more than the buffer size, so the cast to int cannot overflow.
        /// </summary>
        static int getBytesToRead(long bytesToRead)
        {
            if (bytesToRead >= COPY_STREAM_BUFFER_SIZE)
            {
                return COPY_STREAM_BUFFER_SIZE;
            }
            return (int)bytesToRead;
        }

        /// <summary>
        /// Reads the "next" byte from the stream, but leaves the stream unchanged
        /// </summary>        
        public static byte PeekByte(Stream stream)
        {
            byte[] buffer = new byte[1];
            int bytesRead = stream.Read(buffer, 0, 1);

            if (bytesRead == 0)
            {
                throw new EndOfStreamException();
            }

            // Stepping back needs a seekable stream. Unseekable streams lose the byte that was
            // read.
            stream.Seek(-1, SeekOrigin.Current);

            return buffer[0];
        }

        /// <summary>
        /// Checks at what is coming next in the stream to determine if the stream is 
        /// at eof.  This method does not effect the current position of the stream
        /// </summary>         
        public static bool IsAtEof(Stream stream)
        {
            byte[] buffer = new byte[1];
            int bytesRead = stream.Read(buffer, 0, 1);

            if (bytesRead == 0)
            {
                //our read was empty - therefore the next byte is at eof
                return true;
            }
            else
            {
                //move the current position to the beginning of where the next
                //byte was (before we checked against eof
                stream.Seek(-1, SeekOrigin.Current);

                return false;
            }
        }
    }
}
