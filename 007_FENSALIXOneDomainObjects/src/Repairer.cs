using System;
using System.Collections.Generic;
using System.Diagnostics;

using FENSALIX.Framework;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Security;

namespace FENSALIX.One.DomainObjects {
	[DebuggerDisplay("Repairer: {ID}, {Name}")]
	public class Repairer {
		#region Default Constants

		/// <summary>
		/// Public static fields that are not readonly, so any code can change these defaults at run
		/// time.
		/// </summary>
		public class DefaultConstants {
			public static int SecurityPolicyID = 1;

			public static RepairerStatus Status = RepairerStatus.Active;

			public static int MaxUserCount = 10;

			public static long ExternalCompanyID = 0;
		}

		#endregion Default Constants


		#region Private Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _name;

		#endregion // Private Fields

		public readonly List<CabModule> Modules = new List<CabModule>();

		public readonly List<Feature> Features = new List<Feature>();

		public readonly List<RepairFacility> RepairFacilities = new List<RepairFacility>();

		public readonly List<Worker> Workers = new List<Worker>();

		public readonly List<AdminEvent> Events = new List<AdminEvent>();

		/// <summary>
		/// Load Constructor.
		/// </summary>
		public Repairer() { }

		/// <summary>
		/// Create Constructor.
		/// </summary>
		public Repairer(string name, int securityPolicyID, RepairerStatus status) : this(null, name, securityPolicyID, status) { }

		/// <summary>
		/// Load Constructor.
		/// </summary>
		public Repairer(int id, string name, int securityPolicyID, RepairerStatus status) : this((int?)id, name, securityPolicyID, status) { }

		/// <summary>
		/// Private shared constructor.
		/// </summary>
		private Repairer(int? id, string name, int securityPolicyID, RepairerStatus status) {
			// ID is left null on the create path and set on the load path.
			this.ID = id;
			this.Name = name;
			this.SecurityPolicyID = securityPolicyID;
			this.Status = status;
		}

		public int? ID {
			get;
			set;
		}

		public string Name {
			[DebuggerStepThrough]
			get { return _name; }
			set {
				// Name may never be null, even when it comes from the constructor; the
				// parameterless constructor leaves it null.
				Asserter.AssertIsNotNull("Name", value);
				_name = value;
			}
		}

		public int SecurityPolicyID {
			get;
			set;
		}

		public RepairerStatus Status {
			get;
			set;
		}

		public int MaxUserCount {
			get;
			set;
		}


		/// <summary>
		/// Id representing config and control company; this allows us to have different configuration
		/// control parameters for repair business based on what repair facilities they are serving customers for
		/// </summary>
		public long ExternalCompanyID {
			get;
			set;
		}

		/// <summary>
		/// Can users from this repair business submit estimatics feedback feature.
		/// </summary>
		public bool CanSubmitFeedback {
			get;
			set;
		}

		/// <summary>
		/// Identifies the Configuration and Control Company Type.
		/// </summary>
		public CompanyType CompanyType {
			get;
			set;
		}

	}

}
