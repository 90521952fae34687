namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Serialization versions at which software component message layouts changed. Values are
  /// compared with the version number a document is written in.
  /// </summary>
  public enum SoftwareComponentVersion
  {
    /// <summary>
    /// Added IsLinked to the labor search results.
    /// </summary>
    Version13 = 13,
  }
}
