/*
 * Integer constants for sizes in bytes, each a power of two from 4096 to 65536.
 */
namespace FENSALIX.Framework.IO
{
   public class BufferSize
   {
      /// <summary>
      /// 1 * 1024 * 4
      /// </summary>
      public const int _4K = 1024 * 4;

      /// <summary>
      /// 2 * 1024 * 4
      /// </summary>
      public const int _8K = 1024 * 8;

      /// <summary>
      /// 4 * 1024 * 4
      /// </summary>
      public const int _16K = 1024 * 16;

      /// <summary>
      /// 8 * 1024 * 4
      /// </summary>
      public const int _32K = 1024 * 32;

      /// <summary>
      /// 16 * 1024 * 4
      /// </summary>
      public const int _64K = 1024 * 64;

      /// <summary>
      /// Default has the same value as _8K, written as a literal.
      /// </summary>
      public const int Default = 8192;
   }
}
