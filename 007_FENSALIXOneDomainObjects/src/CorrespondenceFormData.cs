/*
 * Holds a correspondence form's identity, completion flag, title, template reference, field
 * values, saved form and an error slot. The second constructor builds a copy that carries a new
 * set of field values.
 */
using System;
using System.Collections.Generic;

namespace FENSALIX.One.DomainObjects {
	public class CorrespondenceFormData {

		public Guid ClientGuid {
			get;
			set;
		}

		public bool IsComplete {
			get;
			set;
		}

		public DateTime? DateTime {
			get;
			set;
		}

		public string Title {
			get;
			set;
		}

		public string Identifier {
			get;
			set;
		}

		/// <summary>
		/// This is set only by the constructors. The reference passed to the copying constructor is
		/// stored as it is and is not copied.
		/// </summary>
		public readonly Dictionary<string, string> FieldData;

		public int? FormTemplateID {
			get;
			set;
		}

		public bool IsFlowDocument {
			get;
			set;
		}

		public FENSALIX.Common.DomainObjects.SavedForm SavedForm {
			get;
			set;
		}

		public Exception Error {
			get;
			set;
		}

		public CorrespondenceFormData() {
			this.ClientGuid = Guid.NewGuid();
			this.FieldData = new Dictionary<string, string>();
		}

		/// <summary>
		/// Error is not copied, so the new instance starts with no error.
		/// </summary>
		public CorrespondenceFormData(CorrespondenceFormData formData, Dictionary<string, string> fieldData) {
			this.ClientGuid = formData.ClientGuid;
			this.IsComplete = formData.IsComplete;
			this.DateTime = formData.DateTime;
			this.Title = formData.Title;
			this.Identifier = formData.Identifier;
			this.FieldData = fieldData;
			this.IsFlowDocument = formData.IsFlowDocument;
			this.FormTemplateID = formData.FormTemplateID;
			this.SavedForm = formData.SavedForm;
		}
	}
}
