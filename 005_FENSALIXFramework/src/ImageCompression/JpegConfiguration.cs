/*
 * Holds the settings CompressedJpeg reads while compressing: the interpolation mode used when
 * redrawing, the pixel bounds the image is scaled to fit, and the byte target that decides how far
 * the JPEG quality is lowered.
 */
using System.Drawing.Drawing2D;

namespace FENSALIX.Framework.ImageCompression
{
   public sealed class JpegConfiguration
   {
      private InterpolationMode _interpolationMode;
      private int _maxWidthPixels;
      private int _maxHeightPixels;
      private long _maxSizeInBytes;

      /// <summary>
      /// Values are stored as given and cannot change afterwards, since the class has no setters;
      /// none of them is checked.
      /// </summary>
      public JpegConfiguration (InterpolationMode interpolationMode ,int maxWidthPixels, int maxHeightPixels, long maxSizeInBytes)
      {
         _interpolationMode = interpolationMode;
         _maxWidthPixels = maxWidthPixels;
         _maxHeightPixels = maxHeightPixels;
         _maxSizeInBytes = maxSizeInBytes;
      }

      #region Public Properties

      public InterpolationMode InterpolationMode
      {
         get { return _interpolationMode; }
      }

      public int MaxWidthPixels
      {
         get { return _maxWidthPixels; }
      }

      public int MaxHeightPixels
      {
         get { return _maxHeightPixels; }
      }

      public long MaxSizeInBytes
      {
         get { return _maxSizeInBytes; }
      }
      #endregion
   }
}
