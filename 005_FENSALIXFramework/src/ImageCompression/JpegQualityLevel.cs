namespace FENSALIX.Framework.ImageCompression
{
    /// <summary>
    /// Jpeg Quality levels when saving jpeg images that result in smaller image sizes including the time to repaint the image.
    /// http://msdn.microsoft.com/en-s/library/system.drawing.imaging.encoderparameter.samplingmethod.aspx
    /// </summary>
    public enum JpegQualityLevel : long
    {
        /// <summary>
        /// Saves the image with the ability to reproduce 80% of color representation in the original shade (8MB for a 4000 pixel square images ~800kb if zipped)
        /// </summary>
        VeryHigh = 80,
        /// <summary>
        /// Saves the image with the ability to reproduce 70% of color representation in the original shade (4MB for a 4000 pixel square image ~500kb if zipped)
        /// </summary>
        High = 70,
        /// <summary>
        /// Saves the image with the ability to reproduce 60% of color representation in the original shade (2MB for a 4000 pixel square img ~300kb if zipped)
        /// </summary>
        Normal = 60,
        /// <summary>
        /// Saves the image with the ability to reproduce 50% of color representation in the original shade (1MB for a 4000 pixel square image ~200kb if zipped)
        /// </summary>
        Low = 50,
        /// <summary>
        /// Saves the image with the ability to reproduce 40% of color representation in the original shade (800kb for a 4000 pixel square image ~100kb if zipped)
        /// </summary>
        VeryLow = 40
    };
}
