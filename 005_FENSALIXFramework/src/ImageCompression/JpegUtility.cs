/*
 * http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dndotnet/html/resizepics.asp
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

namespace FENSALIX.Framework.ImageCompression
{
   /// <summary>
   /// JpegUtility provides methods for jpeg image specific operations such as thumbnailing and compresion.
   /// Compressed images do not display progressive removal of pixels as they are squeezed out due to the nature
   /// of the Jpeg compression and the nature of the interpolation used during resize. The result, when multiple
   /// compressions are done is to debilitate the quality of the image. 
   /// </summary>
   public static class JpegUtility
   {
      #region Thumbnail

      /// <summary>
      /// Synchronosly create a thumbnail image from a file.
      /// </summary>
      public static System.Drawing.Image CreateThumbnail(string fileName, int maximumWidthAndHeight)
      {
         byte[] tempBytes;

         // FileShare.Read lets other readers open the file at the same time.
         using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
         {
            int rawDataLength = (int)stream.Length;
            tempBytes = new byte[rawDataLength];
            
            stream.Position = 0;
            // Read may return fewer bytes than asked for, so it is repeated until the buffer is
            // full; the file length is cast to int.
            int totalRead = 0, read;
            while (totalRead < rawDataLength && (read = stream.Read(tempBytes, totalRead, rawDataLength - totalRead)) > 0)
               totalRead += read;
         }

         return CreateThumbnail(tempBytes, maximumWidthAndHeight);
      }

      /// <summary>
      /// Synchronosly create a thumbnail image from an array of raw bytes.
      /// </summary>
      public static System.Drawing.Image CreateThumbnail(byte[] rawImageBytes, int maximumWidthAndHeight)
      {
         using (Stream stream = new MemoryStream(rawImageBytes))
         {
            // The thumbnail is built before the source is disposed, so the returned image does not
            // depend on this stream.
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))  // read the original image
            {
               return CreateThumbnail(image, maximumWidthAndHeight);
            }
         }
      }

      /// <summary>
      /// Synchronosly create a thumbnail image from an Image object.
      /// </summary>
      public static System.Drawing.Image CreateThumbnail(System.Drawing.Image image, int maximumWidthAndHeight)
      {
         System.Drawing.Size sizeWithAspectRatio = FENSALIX.Framework.ImageCompression.JpegUtility.ComputeSizeWithAspectRatio(
            image.Size,
            maximumWidthAndHeight);

         // GDI+ requires this abort delegate even though it is never used.
         return image.GetThumbnailImage(
            sizeWithAspectRatio.Width,
            sizeWithAspectRatio.Height,
            new System.Drawing.Image.GetThumbnailImageAbort(dummyCallback),
            System.IntPtr.Zero);
      }

      /// <summary>
      /// Dummy delegate to satisfy (unused) callback method used in GetThumbnailImage
      /// </summary>
      private static bool dummyCallback() { return false; }

      #endregion

      #region Compress

      /// <summary>
      /// Retrieves a compressed jpeg from the stream using the given configuration.
      /// </summary>
      public static CompressedJpeg CreateCompressedJpeg(System.IO.Stream stream, JpegConfiguration jpegConfiguration)
      {
         // Reads from position 0 whatever the caller's current position, and the length must fit
         // in an int.
         int byteCount = (int)stream.Length;
         byte[] rawImageBytes = new byte[byteCount];

         stream.Position = 0;
         int totalRead = 0, read;
         while (totalRead < byteCount && (read = stream.Read(rawImageBytes, totalRead, byteCount - totalRead)) > 0)
            totalRead += read;

         return new CompressedJpeg(rawImageBytes, jpegConfiguration);
      }

      /// <summary>
      /// Retrieves a compressed jpeg from the bytes using the given configuration.
      /// </summary>
      public static CompressedJpeg CreateCompressedJpeg(byte[] rawImageBytes, JpegConfiguration jpegConfiguration)
      {
         return new CompressedJpeg(rawImageBytes, jpegConfiguration);
      }

      public static CompressedJpeg CreateCompressedJpeg(string fileName, JpegConfiguration jpegConfiguration)
      {
         byte[] rawImageBytes;

         // FileShare.None locks the file against every other opener while it is read.
         using (System.IO.FileStream temp = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
         {
            int byteCount = (int)temp.Length;
            rawImageBytes = new byte[byteCount];
            
            temp.Position = 0;
            int totalRead = 0, read;
            while (totalRead < byteCount && (read = temp.Read(rawImageBytes, totalRead, byteCount - totalRead)) > 0)
               totalRead += read;
         }

         return new CompressedJpeg(rawImageBytes, jpegConfiguration);
      }

      #endregion

      #region Utility

      /// <summary>
      /// Fits into one square bound. 1600x1200 at 800 gives 800x600; sizes already inside are
      /// returned unchanged.
      /// </summary>
      public static System.Drawing.Size ComputeSizeWithAspectRatio(System.Drawing.Size currentSize, int maxWidthAndHeightPixels)
      {
         // Check that the size isn't already smaller than the max
         if (currentSize.Width <= maxWidthAndHeightPixels && currentSize.Height <= maxWidthAndHeightPixels)
         {
            return currentSize;
         }
         
         // Also check whether the image is square
         if (currentSize.Width == currentSize.Height)
         {
            return new System.Drawing.Size(maxWidthAndHeightPixels, maxWidthAndHeightPixels);
         }

         // Resize the image proportionate to its original size,
         // then make sure it doesn't overshoot the Max size
         if (currentSize.Width > currentSize.Height)  // width > height
         {
            double ratio = (double)maxWidthAndHeightPixels / (double)currentSize.Width;
            double ratioHeight = ratio * currentSize.Height;

            // Only the long side is tested, which is enough for a square bound.
            return new System.Drawing.Size(maxWidthAndHeightPixels, (int)ratioHeight);
         }// end if
         else  // height > width
         {
            double ratio = (double)maxWidthAndHeightPixels / (double)currentSize.Height;
            double ratioWidth = ratio * currentSize.Width;

            return new System.Drawing.Size((int)ratioWidth, maxWidthAndHeightPixels);
         }// end else
      }

      #endregion
   }
}
