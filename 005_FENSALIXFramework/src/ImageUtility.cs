/*
 * Resizes, re-encodes and inspects System.Drawing images, returning each encoded result as a byte
 * array. ResizeImage fits an image within limits given in inches and a maximum DPI. ResizeGifImage
 * first passes the image through the JPEG compression in JpegUtility and then through ResizeImage,
 * so its output is JPEG. ChangeImageFormat redraws at the same pixel size and encodes in another
 * format. GetImageFormat identifies a format from leading byte signatures and returns null when
 * none match.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace FENSALIX.Framework
{
   public static class ImageUtility
   {

      public static byte[] ResizeImage(System.Drawing.Image sourceImage, int maxDPI, int maxWidthInInches, int maxHeightInInches)
      {
         // A null format makes the other overload encode in the source image's RawFormat.
         return ResizeImage(sourceImage, maxDPI, maxWidthInInches, maxHeightInInches, null);
      }

      public static byte[] ResizeImage(System.Drawing.Image sourceImage, int maxDPI, int maxWidthInInches, int maxHeightInInches, System.Drawing.Imaging.ImageFormat newFormat)
      {
         byte[] newImageBytes;

         int newWidth = 0;
         int newHeight = 0;

         // Pixel limits come from the source's own resolution, truncated to int; for example, 8
         // inches at 300 dpi allows 2400 pixels.
         int maxWidthInPixels = maxWidthInInches * (int)sourceImage.HorizontalResolution;
         int maxHeightInPixels = maxHeightInInches * (int)sourceImage.VerticalResolution;
         bool outsideLimits = false;


         // Scale the image down
         newWidth = sourceImage.Width;
         newHeight = sourceImage.Height;

         // Height is fitted first, then width, and each step recomputes the other side from the
         // source so the aspect ratio holds; with 3000x2000 and limits of 2400x1800, the height
         // step gives 2700x1800 and the width step then gives 2400x1600. Integer division
         // truncates.
         if (newHeight > maxHeightInPixels)
         {
            newHeight = maxHeightInPixels;
            newWidth = (sourceImage.Width * maxHeightInPixels) / sourceImage.Height;
         }

         if (newWidth > maxWidthInPixels)
         {
            newWidth = maxWidthInPixels;
            newHeight = (sourceImage.Height * maxWidthInPixels) / sourceImage.Width;
         }


         // Adjust the DPI to the max
         if (sourceImage.HorizontalResolution > maxDPI || sourceImage.VerticalResolution > maxDPI)
         {
            // When either resolution exceeds maxDPI, the pixel counts shrink by maxDPI over the
            // resolution, so 2400x1600 at 300 dpi with maxDPI 150 becomes 1200x800; the bitmap is
            // then marked as maxDPI so its size in inches stays the same.
            outsideLimits = true;

            newWidth    = (newWidth * maxDPI) / (int)sourceImage.HorizontalResolution;
            newHeight   = (newHeight * maxDPI) / (int)sourceImage.VerticalResolution;
         }

         
         // The bitmap gets the default pixel format and, unless outsideLimits is set, the default
         // resolution rather than the source's.
         using (System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(newWidth, newHeight))
         {
            if (outsideLimits)
            {
               resizedImage.SetResolution((float)maxDPI, (float)maxDPI);
            }

            using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(resizedImage))
            {
               gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
               gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
               gr.DrawImage(sourceImage, 0, 0, resizedImage.Width, resizedImage.Height);
            }

            using (System.IO.MemoryStream ms = new MemoryStream())
            {
               if (newFormat != null)
               {
                  resizedImage.Save(ms, newFormat);
               }
               else
               {
                  resizedImage.Save(ms, sourceImage.RawFormat);
               }

               // The stream is rewound before copying because Save leaves its position at the end.
               ms.Position = 0;

               newImageBytes = new byte[ms.Length];

               ms.Read(newImageBytes, 0, (int)ms.Length);
            }
         }// end using (resizedImage)

         return newImageBytes;
      }

      public static byte[] ResizeGifImage(System.Drawing.Image sourceImage, int maxDPI, int maxWidthInInches, int maxHeightInInches)
      {
         byte[] byteArray = null;

         using (System.IO.MemoryStream stream = new MemoryStream())
         {
            //First convert the gif to a jpeg to attempt to compress it, otherwise we get an issue where we cannot resize gifs
            sourceImage.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);

            // The JPEG copy is first limited to 800x600 pixels with a target of 768000 bytes;
            // CompressedJpeg lowers the quality until the image fits or the lowest level is
            // reached.
            FENSALIX.Framework.ImageCompression.CompressedJpeg gifCompression = FENSALIX.Framework.ImageCompression.JpegUtility.CreateCompressedJpeg(stream.ToArray(), new FENSALIX.Framework.ImageCompression.JpegConfiguration(
                                                                                   System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic, 800, 600, 768000));
            //note that 768000 is 750kb

            byteArray = gifCompression.Bytes;
         }

         // ResizeImage runs inside this block because an image loaded from a stream needs that
         // stream open while it is read; the result is JPEG bytes, not GIF.
         using (System.IO.MemoryStream stream = new MemoryStream(byteArray))
         {
            //Convert the bytes back to an image for the resize
            sourceImage = System.Drawing.Image.FromStream(stream);

            //Now resize the image without changes to the image format (which is now jpeg) and return
            return ResizeImage(sourceImage, maxDPI, maxWidthInInches, maxHeightInInches, System.Drawing.Imaging.ImageFormat.Jpeg);
         }

      }

      public static byte[] ChangeImageFormat(System.Drawing.Image sourceImage, System.Drawing.Imaging.ImageFormat newFormat)
      {
         byte[] newImageBytes;

         // Get the image size
         int width = sourceImage.Width;
         int height = sourceImage.Height;

         // The pixel size is kept and only the encoding changes; the source's resolution is not
         // copied to the new bitmap.
         using (System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(width, height))
         {
            using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(resizedImage))
            {
               gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
               gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
               gr.DrawImage(sourceImage, 0, 0, resizedImage.Width, resizedImage.Height);
            }

            using (System.IO.MemoryStream ms = new MemoryStream())
            {
               resizedImage.Save(ms, newFormat);
               ms.Position = 0;

               newImageBytes = new byte[ms.Length];

               ms.Read(newImageBytes, 0, (int)ms.Length);
            }
         }

         return newImageBytes;
      }

      public static bool IsImageWithinSizeLimits(System.Drawing.Image image, int maxDPI, int maxWidthInInches, int maxHeightInInches)
      {
         // Unlike ResizeImage, these limits use maxDPI rather than the image's resolution: 8
         // inches at 150 gives 1200 pixels, so an image exactly 1200 pixels wide still passes.
         int maxWidthInPixels = maxWidthInInches * maxDPI;
         int maxHeightInPixels = maxHeightInInches * maxDPI;

         return (image.Width <= maxWidthInPixels && image.Height <= maxHeightInPixels);
      }

      public static void SaveImageFileAs(string sourceFilePath, string destinationFilePath)
      {
         //Output image format defaults to Jpeg, but can be Gif or Png as well
         System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
         // The extension check ignores case; any other extension, or none, is saved as JPEG.
         if (destinationFilePath.ToLower().EndsWith(".gif"))
         {
            imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
         }
         else if (destinationFilePath.ToLower().EndsWith(".png"))
         {
            imageFormat = System.Drawing.Imaging.ImageFormat.Png;
         }

         System.Drawing.Image image = System.Drawing.Image.FromFile(sourceFilePath);

         image.Save(destinationFilePath, imageFormat);

         image.Dispose();
      }
      
      /// <summary>
      /// Gets the ImageFormat of the given file
      /// </summary>
      /// <param name="fileName">full path of file</param>
      public static System.Drawing.Imaging.ImageFormat GetImageFormat(string fileName)
      {
         using (System.IO.FileStream fs = System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
         {
            // Only the first few bytes are passed on, and the byte overload compares no more than
            // four of them.
            byte[] fileHead = fs.ReadToEnd(4);
            return GetImageFormat(fileHead);
         }
      }

      /// <summary>
      /// Gets the ImageFormat of the given bytes
      /// </summary>
      public static System.Drawing.Imaging.ImageFormat GetImageFormat(byte[] bytes)
      {
         byte[] bmp = ASCIIEncoding.ASCII.GetBytes("BM");
         byte[] gif = ASCIIEncoding.ASCII.GetBytes("GIF");
         byte[] png = new byte[] { 137, 80, 78, 71 };
         byte[] tiff = new byte[] { 73, 73, 42 };
         byte[] tiff2 = new byte[] { 77, 77, 42 };
         byte[] jpeg = new byte[] { 255, 216, 255, 224 };
         byte[] jpeg2 = new byte[] { 255, 216, 255, 225 };

         // Signatures are tested in this order against the start of the input; Take returns fewer
         // bytes for a short input, so SequenceEqual fails instead of throwing and the next check
         // runs.
         if (bmp.SequenceEqual(bytes.Take(bmp.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Bmp;
         }

         if (gif.SequenceEqual(bytes.Take(gif.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Gif;
         }

         if (png.SequenceEqual(bytes.Take(png.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Png;
         }

         if (tiff.SequenceEqual(bytes.Take(tiff.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Tiff;
         }

         if (tiff2.SequenceEqual(bytes.Take(tiff2.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Tiff;
         }

         if (jpeg.SequenceEqual(bytes.Take(jpeg.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Jpeg;
         }

         if (jpeg2.SequenceEqual(bytes.Take(jpeg2.Length)))
         {
            return System.Drawing.Imaging.ImageFormat.Jpeg;
         }

         // Null, not an exception, marks an unknown format, and this includes an empty array.
         return null;
      }
   }
}
