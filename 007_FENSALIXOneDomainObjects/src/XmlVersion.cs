namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Serialization version numbers at which One message layouts changed.
  /// </summary>
  public static class XmlVersion
  {
    /// <summary>
    /// Added the revised clock-in and clock-out times of a timecard.
    /// </summary>
    public const int V25 = 25;
  }
}
