using System;
using System.Linq;
using System.Text;
using System.IO;

using FENSALIX.Framework.IO;

namespace FENSALIX.Framework.ImageCompression
{
   /// <summary>
   /// CompressedJpeg wraps the raw jpeg bytes that result from compressing an image object.
   /// This class exposes only those methods that are generally needed on a compressed jpeg object.
   /// </summary>
   public sealed class CompressedJpeg
   {
      #region Constants

      /// <summary>
      /// Enum.GetValues returns members sorted by value, so index 0 is the lowest quality level;
      /// the loop forces its result there even when it is still over the byte limit.
      /// </summary>
      private const int INDEX_OF_LOWEST_JPEG_QUALITY_LEVEL = 0;

      #endregion

      #region Private Vars

      private CompressedJpeg.Statistics _originalImageInfo;
      private CompressedJpeg.Statistics _compressedImageInfo;

      private double _sizeCompressionRatio;

      /// <summary>
      /// Stays VeryHigh only until compress sets the level actually used.
      /// </summary>
      private JpegQualityLevel _jpegQualityLevel = JpegQualityLevel.VeryHigh;
      private System.Drawing.Imaging.ImageCodecInfo _jpegImageCodec;

      private byte[] _originalImageBytes;
      private byte[] _compressedImageBytes;
      private JpegConfiguration _jpegConfiguration;


      #endregion
      
      #region Constructors

      /// <summary>
      /// Compression runs in the constructor, so every public property is filled in once
      /// construction returns.
      /// </summary>
      internal CompressedJpeg (byte[] rawImageBytes, JpegConfiguration jpegConfiguration)
      {
         _originalImageBytes = rawImageBytes;
         _jpegConfiguration = jpegConfiguration;
         compress(rawImageBytes);
      }

      #endregion

      #region Public Properties
      
      public CompressedJpeg.Statistics StatisticsBeforeCompression
      {
         get { return _originalImageInfo; }
      }

      public CompressedJpeg.Statistics StatisticsAfterCompression
      {
         get { return _compressedImageInfo; }
      }

      public JpegQualityLevel QualityLevel
      {
         get { return _jpegQualityLevel; }
      }
      
      public JpegConfiguration CompressionSettings
      {
         get { return _jpegConfiguration; }
      }
      
      /// <summary>
      /// The ratio is one when no resize happened, so this reads 0 then; for a 4000 wide image cut
      /// to 1000 the ratio is 0.25 and this gives 0.75.
      /// </summary>
      public double SizeCompressionPercent
      {
         get { return 1 - _sizeCompressionRatio; }
      }
      
      public double QualityPercent
      {
         get
         {
            // The enum value doubles as the encoder quality, so a level of 75 reads as 0.75.
            return (long)_jpegQualityLevel / (double)100;
         }
      }
      
      public double ByteCompressionPercent
      {
         get
         {
            // Guards a zero compressed count; the original count is not checked and a zero there
            // divides to infinity or NaN.
            if (_compressedImageInfo.ByteCount != 0)
            {
               return 1 - (_compressedImageInfo.ByteCount / (double)_originalImageInfo.ByteCount);
            }
            else
            {
               return 0;
            }
         }
      }

      /// <summary>
      /// Retrieves the bytes from the original image, the image that was sent for compression.
      /// </summary>
      public byte[] OriginalBytes
      {
         get
         {
            return _originalImageBytes;
         }
      }

      /// <summary>
      /// Retrieves the compressed image bytes.
      /// </summary>
      public byte[] Bytes
      {
         get
         {
            return _compressedImageBytes;
         }
      }

      #endregion

      #region Public Methods

      public void Save(string fileName)
      {
         // The compressed bytes are written as they are, so the file is the JPEG that Bytes holds
         // whatever the file name says.
         File.WriteAllBytes(fileName, _compressedImageBytes);
      }

      /// <summary>
      /// The returned image reads from its own stream, which stays open for the lifetime of the image.
      /// </summary>
      public System.Drawing.Image ToImage()
      {
         // The stream is not disposed here because GDI+ reads from it for as long as the image
         // lives.
         Stream stream = new MemoryStream(_compressedImageBytes);
         return System.Drawing.Image.FromStream(stream, false);
      }

      #endregion

      #region Private Methods

      private void compress(byte[] rawImageBytes)
      {
         System.Drawing.Bitmap resizedBitmap;

         using (MemoryStream inSideStream = new MemoryStream(rawImageBytes))
         {
            using (System.Drawing.Image rawOriginalImage = System.Drawing.Image.FromStream(inSideStream))  // read the original image
            {
               // The stream length is taken while the stream is open, so the original byte count
               // is the whole input.
               _originalImageInfo = new Statistics(rawOriginalImage.Size, inSideStream.Length);

               System.Drawing.Size sizeWithAspectRatio = computeSizeWithAspectRatio(
                  rawOriginalImage.Size,
                  _jpegConfiguration.MaxWidthPixels,
                  _jpegConfiguration.MaxHeightPixels);

               // 24bpp drops any alpha channel; transparent areas come out black from the Clear
               // below.
               resizedBitmap = new System.Drawing.Bitmap(
                  sizeWithAspectRatio.Width,
                  sizeWithAspectRatio.Height,
                  System.Drawing.Imaging.PixelFormat.Format24bppRgb);


               // Keeps the source DPI so only the pixel size changes.
               resizedBitmap.SetResolution(
                  rawOriginalImage.HorizontalResolution,
                  rawOriginalImage.VerticalResolution);


               using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resizedBitmap))
               {
                  g.Clear(System.Drawing.Color.Black);
                  g.InterpolationMode = _jpegConfiguration.InterpolationMode;

                  g.DrawImage(
                     rawOriginalImage,
                     new System.Drawing.Rectangle(0, 0, sizeWithAspectRatio.Width, sizeWithAspectRatio.Height),
                     new System.Drawing.Rectangle(0, 0, rawOriginalImage.Width, rawOriginalImage.Height),
                     System.Drawing.GraphicsUnit.Pixel);
               }// end using graphics

            }// end using rawOriginalImage
         }// end using inSideStream


         // If the loop finds no level at or below this one, no bytes are produced and Bytes stays
         // null.
         JpegQualityLevel qualityLevelToUse = JpegQualityLevel.VeryHigh;  // we have to use it now in case we do not enter the loop

         // An input under three times the byte limit starts one level lower, at High.
         if (_originalImageInfo.ByteCount < (3 * _jpegConfiguration.MaxSizeInBytes))
         {
            qualityLevelToUse = JpegQualityLevel.High;
         }

         // Reads _sizeCompressionRatio, which computeSizeWithAspectRatio has just set, so this
         // must stay after the resize.
         if (SizeCompressionPercent > .20)
         {
            qualityLevelToUse = JpegQualityLevel.High;
         }

         System.Array jpgQualityVals = Enum.GetValues(typeof(JpegQualityLevel));

         // Walks from the highest quality down and stops at the first encoding that fits the byte
         // limit.
         for (int jpegQualityIndx = (jpgQualityVals.Length - 1); jpegQualityIndx >= 0; jpegQualityIndx--)
         {
            if ((JpegQualityLevel)jpgQualityVals.GetValue(jpegQualityIndx) <= qualityLevelToUse)
            {
               JpegQualityLevel jpegQuality = (JpegQualityLevel)jpgQualityVals.GetValue(jpegQualityIndx);

               // Each attempt gets a fresh stream so its Length is the size at that quality alone.
               MemoryStream outSideStream = new MemoryStream();

               resizedBitmap.Save(
                  outSideStream,
                  getImageCodecInfo(),
                  getEncoderParameters(jpegQuality));

               long compressedImageSize = outSideStream.Length;

               if (compressedImageSize <= _jpegConfiguration.MaxSizeInBytes || jpegQualityIndx == INDEX_OF_LOWEST_JPEG_QUALITY_LEVEL)
               {
                  _compressedImageInfo = new Statistics(resizedBitmap.Size, outSideStream.Length);

                  _jpegQualityLevel = jpegQuality;

                  // Image must be disposed before we copy the byte array out or we'll get a Generic GDI+ error
                  resizedBitmap.Dispose();

                  _compressedImageBytes = new byte[compressedImageSize];

                  outSideStream.Position = 0;
                  outSideStream.Read(_compressedImageBytes, 0, System.Convert.ToInt32(compressedImageSize));

                  return;
               }// end if
            }
         }// end for
      }



      /// <summary>
      /// Sets _sizeCompressionRatio as a side effect; callers rely on it being set before
      /// SizeCompressionPercent is read.
      /// </summary>
      private System.Drawing.Size computeSizeWithAspectRatio(
         System.Drawing.Size currentSize,
         int maxWidthPixels,
         int maxHeightPixels)
      {
         // Check that the size isn't already smaller than the max
         if (currentSize.Width <= maxWidthPixels && currentSize.Height <= maxHeightPixels)
         {
            _sizeCompressionRatio = 1;
            return currentSize;
         }
         
         // A square image is scaled to the smaller of the two limits
         if (currentSize.Width == currentSize.Height)
         {
            // A square is scaled by the ratio of the new side to the old one.
            int side = System.Math.Min(maxWidthPixels, maxHeightPixels);
            _sizeCompressionRatio = (double)side / (double)currentSize.Width;
            return new System.Drawing.Size(side, side);
         }

         // Resize the image proportionate to its original size,
         // then make sure it doesn't overshoot the Max size
         if (currentSize.Width > currentSize.Height)  // width > height
         {
            // Fit the width first; if the height then overshoots, fit the height instead.
            // 3000x2000 into 1000x500 gives 1000x666, too tall, so it becomes 750x500.
            _sizeCompressionRatio = (double)maxWidthPixels / (double)currentSize.Width;
            double ratioHeight = _sizeCompressionRatio * currentSize.Height;

            if (ratioHeight > maxHeightPixels)
            {
               _sizeCompressionRatio = (double)maxHeightPixels / (double)currentSize.Height;
               double ratioWidth = _sizeCompressionRatio * currentSize.Width;

               // The cast truncates, so the other side may come out one pixel short.
               return new System.Drawing.Size((int)ratioWidth, maxHeightPixels);
            }
            else
            {
               return new System.Drawing.Size(maxWidthPixels, (int)ratioHeight);
            }

         }// end if
         else  // height > width
         {
            _sizeCompressionRatio = (double)maxHeightPixels / (double)currentSize.Height;
            double ratioWidth = _sizeCompressionRatio * currentSize.Width;

            if (ratioWidth > maxWidthPixels)
            {
               _sizeCompressionRatio = (double)maxWidthPixels / (double)currentSize.Width;
               double ratioHeight = _sizeCompressionRatio * currentSize.Height;

               return new System.Drawing.Size(maxWidthPixels, (int)ratioHeight);
            }
            else
            {
               return new System.Drawing.Size((int)ratioWidth, maxHeightPixels);
            }
         }// end else
      }



      private System.Drawing.Imaging.ImageCodecInfo getImageCodecInfo()
      {
         if(_jpegImageCodec != null)
         {
            return _jpegImageCodec;
         }
         
         // The encoder is looked up once and cached in _jpegImageCodec for later calls.
         System.Drawing.Imaging.ImageCodecInfo[] infos = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

         foreach (System.Drawing.Imaging.ImageCodecInfo info in infos)
         {
            if (info.FormatDescription == "JPEG")
            {
               _jpegImageCodec = info;
               return _jpegImageCodec;
            }
         }

         FENSALIXException exception = new FENSALIXException("ImageCodecInfo for \"JPEG\" does not exist.");
         throw exception;
      }



      private System.Drawing.Imaging.EncoderParameters getEncoderParameters(JpegQualityLevel qualityLevel)
      {
         System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters();

         // One parameter, the quality, whose number is the enum value itself.
         encoderParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)qualityLevel);

         return encoderParams;
      }
      
      #endregion

      /// <summary>
      /// An immutable snapshot of pixel size and byte count at one stage.
      /// </summary>
      public sealed class Statistics
      {
         private long _byteCount;
         private System.Drawing.Size _size = new System.Drawing.Size(0, 0);

         internal Statistics(System.Drawing.Size size, long byteCount)
         {
            _size = size;
            _byteCount = byteCount;
         }

         public System.Drawing.Size Size
         {
            get { return _size; }
         }

         public long ByteCount
         {
            get { return _byteCount; }
         }
      }
   }
}
