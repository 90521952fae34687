using FENSALIX.Framework;
using FENSALIX.Framework.Security;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Business object representing information about a single
  /// feature, or privilege, that can be granted to a company.
  /// </summary>
  public class CompanyFeature : Feature
  {
    /// <summary>
    /// Backing field for ID, written straight to XML.
    /// </summary>
    private int _identifier;

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the CompanyFeature class with a reference ID, system code, name, and description given.
    /// </summary>
    /// <param name="id">Reference ID of the new CompanyFeature.</param>
    /// <param name="code">System code of the new CompanyFeature.</param>
    /// <param name="name">Name of the new CompanyFeature.</param>
    /// <param name="description">Description of the new CompanyFeature.</param>
    public CompanyFeature(int id, string code, string name, string description)
      : base(code, name, description)
    {
      // ID has a private setter, so only this constructor and ReadXml can set it.
      this.ID = id;
    }

    /// <summary>
    /// Initializes a new instance of the CompanyFeature class.
    /// </summary>
    public CompanyFeature() { }

    #endregion

    #region Properties

    /// <summary>
    /// Reference ID of the CompanyFeature.
    /// </summary>
    public int ID
    {
      get { return this._identifier; }
      private set { this._identifier = value; }
    }

    #endregion

    #region Xml Conversion

    /// <summary>
    /// Retrieves the root element to use when retrieving from, or persisting to, XML.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Populates the object with all data contained within an XML stream, starting at the current root node.
    /// </summary>
    /// <param name="xmlReader">The XmlReader stream containing the information to use for populating the object.</param>
    public override void ReadXml(XmlReader xmlReader)
    {
      // The ID element must come before the base elements, matching the order WriteXml writes
      // them.
      this.ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
      base.ReadXml(xmlReader);
    }

    /// <summary>
    /// Persists all the object's data to an XML stream.
    /// </summary>
    /// <param name="xmlWriter">The XmlWriter stream to populate with the object's data.</param>
    public override void WriteXml(XmlWriter xmlWriter)
    {
      // Written before the base data so ReadXml can read the elements back in the same order.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this._identifier);
      base.WriteXml(xmlWriter);
    }

    /// <summary>
    /// Tag names are part of the XML format; changing them breaks data already stored.
    /// </summary>
    private static class XmlTag
    {
      public const string Root = "companyFeature";
      public const string ID = "id";
    }

    #endregion
  }
}
