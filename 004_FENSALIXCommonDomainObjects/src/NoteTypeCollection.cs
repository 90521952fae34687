/*
 * Holds note types keyed by integer, in both a value list and a dictionary, and lets callers drop
 * every note type in one or more categories from both views together. The attributes map numbered
 * type schema versions to reference-data schema versions, and V1V4 is declared as the collection's
 * own schema version.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
    [FENSALIX.Framework.XmlVersionSchemaVersionAttribute(38, FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V2V0)]
    [FENSALIX.Framework.XmlVersionSchemaVersionAttribute((int)TypeSchemaVersions.NoteCategoryTypePrintOnFinalBillOptionVersion, FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V1V5)]
    [FENSALIX.Framework.XmlVersionSchemaVersionAttribute((int)TypeSchemaVersions.SchemaVersion20866, FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V1V6)]
    [FENSALIX.Framework.XmlVersionSchemaVersionAttribute((int)TypeSchemaVersions.RepairFacilityNoteTypeChanges, FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V1V7)]
    [FENSALIX.Framework.XmlVersionSchemaVersionAttribute((int)TypeSchemaVersions.EnumUpdates, FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V1V8)]
    [FENSALIX.Framework.XmlVersionSchemaVersionAttribute((int)TypeSchemaVersions.UnifiedClaimsVersion, FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V1V9)]
    [FENSALIX.Framework.XmlSchemaVersion(FENSALIX.Common.DomainObjects.Constants.ReferenceDataEntryXmlSchemaVersion.V1V4)]
    public class NoteTypeCollection : ReferenceDataEntryDictWrapper<int, NoteType>
    {

        public NoteTypeCollection()
        {
        }

        public NoteTypeCollection(IList<NoteType> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

        /// <summary>
        /// Filters ValueList and Dictionary separately with the same category test, so the two
        /// views stay consistent. A category with no matching entries changes nothing.
        /// </summary>
        public void RemoveNoteCategoryType(NoteCategoryType categoryType)
        {
            ValueList.RemoveAll(x => x.CategoryType == categoryType);

            // Matches are gathered into a separate list before any removal, so the dictionary is
            // not changed while it is being enumerated.
            var itemsToRemove = new List<System.Collections.Generic.KeyValuePair<int, NoteType>>();
            foreach (var item in this.Dictionary)
            {
                if (item.Value.CategoryType == categoryType)
                {
                    itemsToRemove.Add(item);
                }
            }
            foreach (var item in itemsToRemove)
            {
                ((ICollection<KeyValuePair<int, NoteType>>)this.Dictionary).Remove(item);
            }
        }

        public void RemoveNoteCategoryTypes(IEnumerable<NoteCategoryType> categoryTypes)
        {
            ValueList.RemoveAll(x => categoryTypes.Contains(x.CategoryType));

            // ToList fixes the matches before removal for the same reason. Each entry's category
            // is checked against categoryTypes, so an empty sequence removes nothing.
            var itemsToRemove = Dictionary.Where(item => categoryTypes.Contains(item.Value.CategoryType)).ToList();
            foreach (KeyValuePair<int, NoteType> keyValuePair in itemsToRemove)
            {
                ((ICollection<KeyValuePair<int, NoteType>>)Dictionary).Remove(keyValuePair);
            }
        }
    }
}
