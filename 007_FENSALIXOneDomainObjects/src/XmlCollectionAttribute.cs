using System;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Names one item element that may appear inside an XML collection element. A collection class
  /// carries one attribute per item type it holds.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class XmlCollectionAttribute : Attribute
  {
    /// <summary>
    /// The root tag of the item element.
    /// </summary>
    public string TagItem { get; set; }
  }
}
