/*
 * Holds a code and its description as one value that converts to and from XML under a BasicCode
 * root, with Code and Description child elements written and read in that order.
 */
using System;
using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public class BasicCode : XmlConvertableBase
  {
    public BasicCode()
    {
      Code = "";
      Description = "";
    }

    /// <summary>
    /// Null or empty inputs become "" and both values are trimmed, so ("  A1 ", null) stores "A1"
    /// and "". The property setters and ReadXml do no trimming.
    /// </summary>
    public BasicCode(string code, string description)
    {
      if (String.IsNullOrEmpty(code)) code = "";
      if (String.IsNullOrEmpty(description)) description = "";

      Code = code.Trim();
      Description = description.Trim();
    }

    #region Public fields
    public string Code { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Return description, optionally with each carriage return and line feed replaced by a single space.
    /// </summary>
    public string GetDescription(bool removeNewlines)
    {
      if (!removeNewlines) return Description;

      return ReplaceNewlineWithOneOrTwoSpaces(Description);
    }

    /// <summary>
    /// Each \n and each \r becomes its own space, so a "\r\n" line break turns into two spaces.
    /// </summary>
    private static string ReplaceNewlineWithOneOrTwoSpaces(string description)
    {
      return description.Replace("\n", " ").Replace("\r", " ");
    }

    #endregion

    /// <summary>
    /// Static copy of the root tag for callers without an instance. It returns the same value as
    /// XmlTagRoot.
    /// </summary>
    public static string XmlRoot
    {
      get { return XmlTag.Root; }
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read the xml node.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      Code = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Code);
      Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
    }

    /// <summary>
    /// Write to the xml node.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Code, Code);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
    }

    private class XmlTag
    {
      public const string Root = "BasicCode";
      public const string Code = "Code";
      public const string Description = "Description";
    }
  }
}
