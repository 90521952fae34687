/*
 * Builds the right ApplicationUpdateInfoBase subclass from update-check XML in one of two ways.
 * The string overload reads the existence flag first, picks ApplicationUpdateInfo or
 * ApplicationUpdateInfoNotFound, then parses the same string again into that instance; it never
 * yields ApplicationUpdateInfoTooOld. The document overload reads elements by XPath and can return
 * all three kinds. It also hands back an ApplicationUpdateDetail only when an update exists. Both
 * overloads wrap any exception in FENSALIXException with the original as its inner exception.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
	public static class ApplicationUpdateInfoFactory
	{
		/// <summary>
		/// Two-pass parse: reads the existence flag, builds the matching type, then deserializes
		/// the same string into it. Any failure is rethrown wrapped in FENSALIXException.
		/// </summary>
		public static ApplicationUpdateInfoBase Create(string serializedRepresentation)
		{
			try
			{
				bool updateExists = ApplicationUpdateInfoBase.ReadExistenceIndicator(serializedRepresentation);
				ApplicationUpdateInfoBase applicationUpdateInfo = createConcreteUpdateInfo(updateExists);
				// The string is parsed a second time here, now into the instance chosen from the
				// flag.
				applicationUpdateInfo.Deserialize(serializedRepresentation);
				return applicationUpdateInfo;
			}
			catch (Exception exception)
			{
				throw new FENSALIXException("Error generating application update object from XML.", exception);
			}
		}

		public static ApplicationUpdateInfoBase Create(AdvancedXmlDocument xmlDocument, out ApplicationUpdateDetail applicationUpdateDetail)
		{
			try
			{
				// The leading "//" matches an applicationUpdateInfo element anywhere in the
				// document and takes the first one.
				string xPath = "//applicationUpdateInfo";
				XmlNode infoNode = xmlDocument.SelectSingleNode(xPath);
				Asserter.AssertIsNotNull("applicationUpdateInfo", infoNode);

				// The too-old check comes before updateExists, so it wins. For example,
				// clientVersionTooOld=true with updateExists=true still returns
				// ApplicationUpdateInfoTooOld with a null detail, and updateExists is never read.
				bool clientVersionTooOld = infoNode.ReadOptionalElementAsBoolean("clientVersionTooOld") ?? false;
				if (clientVersionTooOld)
				{
					// An out parameter must be assigned on every return path, so the paths without
					// an update set it to null.
					applicationUpdateDetail = null;
					return new ApplicationUpdateInfoTooOld();
				}

				bool updateExists = infoNode.ReadRequiredElementAsBoolean("updateExists");
				if (!updateExists)
				{
					applicationUpdateDetail = null;
					return new ApplicationUpdateInfoNotFound();
				}

				// The version fields come from the info node, but the detail is looked up
				// separately as an applicationUpdateDetail element anywhere in the document.
				string version = infoNode.ReadRequiredElement("version");
				string fileVersion = infoNode.ReadRequiredElement("fileVersion");
				bool isRequired = infoNode.ReadRequiredElementAsBoolean("isRequired");
				applicationUpdateDetail = readApplicationUpdateDetail(xmlDocument);
				return new ApplicationUpdateInfo(version, fileVersion, isRequired);
			}
			catch (Exception exception)
			{
				throw new FENSALIXException("Error generating application update object from XML.", exception);
			}
		}

		#region Private Methods

		private static ApplicationUpdateInfoBase createConcreteUpdateInfo(bool updateExists)
		{
			if (updateExists)
			{
				return new ApplicationUpdateInfo();
			}
			else
			{
				return new ApplicationUpdateInfoNotFound();
			}
		}

		/// <summary>
		/// Builds the detail from one applicationUpdateDetail node: three required text elements,
		/// an optional updateScript, and one ApplicationUpdateFile for each
		/// files/applicationUpdateFile child.
		/// </summary>
		private static ApplicationUpdateDetail readApplicationUpdateDetail(AdvancedXmlDocument xmlDocument)
		{
			string xPath = "//applicationUpdateDetail";
			XmlNode detailNode = xmlDocument.SelectSingleNode(xPath);
			Asserter.AssertIsNotNull("applicationUpdateDetail", detailNode);
			ApplicationUpdateDetail applicationUpdateDetail = new ApplicationUpdateDetail();
			applicationUpdateDetail.BaseDownloadUrl = detailNode.ReadRequiredElement("baseDownloadUrl");
			applicationUpdateDetail.WhatsNew = detailNode.ReadRequiredElement("whatsNew");
			applicationUpdateDetail.Eula = detailNode.ReadRequiredElement("eula");
			applicationUpdateDetail.UpdateScript = detailNode.ReadOptionalElement("updateScript");
			// SelectNodes returns matches in document order, so Files keeps the listed order; with
			// no matches the loop adds nothing.
			XmlNodeList nodeList = detailNode.SelectNodes("files/applicationUpdateFile");
			for (int index = 0; index < nodeList.Count; index++)
			{
				ApplicationUpdateFile applicationUpdateFile = new ApplicationUpdateFile();
				applicationUpdateFile.SourceFileName = nodeList[index].ReadRequiredElement("sourceFileName");
				applicationUpdateFile.DestFileName = nodeList[index].ReadRequiredElement("destFileName");
				applicationUpdateDetail.Files.Add(applicationUpdateFile);
			}
			return applicationUpdateDetail;
		}

		#endregion
	}
}
