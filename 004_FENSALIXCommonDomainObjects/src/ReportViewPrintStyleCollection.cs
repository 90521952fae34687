/*
 * Holds print styles in the reference-data dictionary wrapper under Int32 keys, built empty or
 * from a sequence plus its modification time, and declares schema version 1.0.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [XmlSchemaVersionAttribute(1.0)]
    public class ReportViewPrintStyleCollection : ReferenceDataEntryDictWrapper<Int32, ReportViewPrintStyle>
    {
        public ReportViewPrintStyleCollection() { }

        public ReportViewPrintStyleCollection(IEnumerable<ReportViewPrintStyle> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime) { }
    }
}
