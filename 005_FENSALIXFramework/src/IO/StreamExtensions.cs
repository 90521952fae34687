using System;
using System.Runtime.InteropServices;

namespace FENSALIX.Framework.IO
{
   public static class StreamExtensions
   {
      /// <summary>
      /// Compares the Byte Data of two streams.
      /// </summary>
      public static bool IsIdentical(this System.IO.Stream stream, System.IO.Stream stream2, int blockSize)
      {
         // Streams of different length are unequal without reading either; equal streams are
         // rewound to position 0.
         bool compare = (stream.Length == stream2.Length);
         
         //If we have already determined that they are of different lenght, no reason to continue
         if(compare)
         {
            byte[] buffer1 = new byte[blockSize];
            byte[] buffer2 = new byte[blockSize];
            
            stream.Position = 0;
            stream2.Position = 0;
            
            int count = 0;
            
            // The second stream's read count drives the loop, but memcmp always compares the full
            // buffer length.
            while(0 < (count = stream2.Read(buffer2, 0, buffer2.Length)))
            {
               stream.Read(buffer1, 0, count);
               
               //note that we read simultaneously, no need to check the count of the first stream
               int result = NativeMethods.memcmp(buffer2, buffer1, new UIntPtr((uint)buffer2.Length));
               
               if(result != 0)
               {
                  compare = false;
                  break;
               }
            }
         }
         
         return compare;
      }
   }

   internal class NativeMethods
   {
      /// <summary>
      /// Cdecl matches the C runtime's memcmp, and byte arrays are pinned for the call.
      /// </summary>
      [DllImport("msvcrt.dll", EntryPoint = "memcmp", CallingConvention=CallingConvention.Cdecl)]
      public static extern int memcmp(byte[] b1, byte[] b2, UIntPtr count);
   }
}
