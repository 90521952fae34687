/*
 * Describes a dashboard link with a name, a URL, two icon sizes and a logo, all plain strings, and
 * serializes it to XML under dashboard_ prefixed tags. Only Name is required; the other four are
 * optional elements, and ReadXml reads them in the order WriteXml writes them. Neither method uses
 * versionNumber.
 */
using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class CompanyDashboard : XmlVersionConvertableBase
	{
		#region |  Construction  |

		public CompanyDashboard() { }
		/// <summary>
		/// Chains to the parameterless constructor, then copies each argument to its property
		/// without checks.
		/// </summary>
		public CompanyDashboard(string name, string url, string image16x16, string image32x32, string logo)
			: this()
		{
			Name = name;
			Url = url;
			Image16x16 = image16x16;
			Image32x32 = image32x32;
			Logo = logo;
		}

		#endregion

		#region |  Public Properties  |

		public string Name { get; set; }

		public string Url { get; set; }

		public string Image16x16 { get; set; }

		public string Image32x32 { get; set; }
		public string Logo { get; set; }

		#endregion
		#region |  Overrides  |

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Name uses the required-element reader and the other four use the optional one,
			// matching the writer calls in WriteXml.
			Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
			Url = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Url);
			Image16x16 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Image16x16);
			Image32x32 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Image32x32);
            Logo = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Logo);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Url, Url);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Image16x16, Image16x16);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Image32x32, Image32x32);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Logo, Logo);
		}

		/// <summary>
		/// Gives callers the root tag without an instance; it returns the same value as the
		/// XmlTagRoot override.
		/// </summary>
		public static string XmlRootTag { get { return XmlTag.Root; } }
		
		#endregion

		#region |  XML Constants  |

		/// <summary>
		/// Public, so other code can refer to these element names directly.
		/// </summary>
		public class XmlTag
		{
			public const string Root = @"companyDashboard";
			public const string Name = @"dashboard_name";
			public const string Url = @"dashboard_url";
			public const string Image16x16 = @"dashboard_image16x16";
			public const string Image32x32 = @"dashboard_image32x32";
            public const string Logo = @"dashboard_logo";
		}

		#endregion

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}
	}
}
