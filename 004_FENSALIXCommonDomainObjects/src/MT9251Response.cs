/*
 * Carries the employees and teams that labor can be assigned to, kept as two typed lists that are
 * serialized as two separate collections. The mapping constructor splits a mixed ILaborAssignable
 * sequence into those lists, and GetAssignableLabor merges them back. ReadXml and WriteXml move
 * the lists through CollectionXmlConverter together with the version number.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class represents a response to lookup repair facility employees and teams.
	/// </summary>
	public sealed class MT9251Response : XmlVersionConvertableBase
	{
		/// <summary>
		/// Leaves both lists null. ReadXml or the setters must supply them before
		/// GetAssignableLabor or WriteXml is used.
		/// </summary>
		public MT9251Response()
		{
		}

		public MT9251Response(IEnumerable<ILaborAssignable> assignableLabor)
		{
			_assignableEmployees = new List<EmployeeLaborResource>();
			_assignableTeams = new List<TeamLaborResource>();
			// Any item that is neither an EmployeeLaborResource nor a TeamLaborResource reaches
			// the throw. That includes a null entry, because the is test returns false for null.
			foreach (ILaborAssignable laborAssignable in assignableLabor)
			{
				if (laborAssignable is EmployeeLaborResource)
				{
					_assignableEmployees.Add((EmployeeLaborResource)laborAssignable);
				}
				else if (laborAssignable is TeamLaborResource)
				{
					_assignableTeams.Add((TeamLaborResource)laborAssignable);
				}
				else
				{
					throw new FENSALIXException("PROGRAMMING ERROR: " +
						"Unhandled ILaborAssignable type detected.");
				}
			}
		}

		/// <summary>
		/// Returns a new list with all employees before all teams, so a mixed input order is not
		/// kept. For example, a response built from [team A, employee B, team C] returns [B, A, C].
		/// </summary>
		public List<ILaborAssignable> GetAssignableLabor()
		{
			List<ILaborAssignable> assignableLabor = new List<ILaborAssignable>();
			assignableLabor.AddRange(_assignableEmployees.ToArray());
			assignableLabor.AddRange(_assignableTeams.ToArray());
			return assignableLabor;
		}

		private List<EmployeeLaborResource> _assignableEmployees;
		public List<EmployeeLaborResource> AssignableEmployees
		{
			get
			{
				return _assignableEmployees;
			}
			set
			{
				_assignableEmployees = value;
			}
		}

		private List<TeamLaborResource> _assignableTeams;
		public List<TeamLaborResource> AssignableTeams
		{
			get
			{
				return _assignableTeams;
			}
			set
			{
				_assignableTeams = value;
			}
		}

		private static class XmlTag
		{
			public const string Root = "mt9251Response";

			public const string AssignableEmployees = "assignableEmployees";
			public const string AssignableTeams = "assignableTeams";
		}

		#region XmlVersionConvertableBase Members

		/// <summary>
		/// The XML tag for this class instance.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Fresh lists are created here, so reading replaces any lists set earlier. In the XML,
			// the employee collection must come before the team collection.
			AssignableEmployees = new List<EmployeeLaborResource>();
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber,
				AssignableEmployees, XmlTag.AssignableEmployees);

			AssignableTeams = new List<TeamLaborResource>();
			CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber,
				AssignableTeams, XmlTag.AssignableTeams);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			Asserter.AssertIsNotNull("AssignableEmployees", AssignableEmployees);
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber,
				AssignableEmployees, XmlTag.AssignableEmployees);

			Asserter.AssertIsNotNull("AssignableTeams", AssignableTeams);
			CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber,
				AssignableTeams, XmlTag.AssignableTeams);
		}

		#endregion
	}
}
