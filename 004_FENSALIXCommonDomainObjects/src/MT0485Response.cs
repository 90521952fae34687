using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 485.
    /// Copy insurance review to central site
    /// </summary>
    public class MT0485Response : XmlConvertableBase
    {
        public MT0485Response()
        {
        }

        public MT0485Response(InsuranceReviewActionResult result, HistoryWorkFileEvent workfileEvent)
        {
            Result = result;
            WorkFileEvent = workfileEvent;
        }

        /// <summary>
        /// Result of the overall insurance review operation
        /// </summary>
        public InsuranceReviewActionResult Result { get; private set; }

        /// <summary>
        /// Optional item history action that was created as a result of creating an insurance review on central.
        /// </summary>        
        public HistoryWorkFileEvent WorkFileEvent { get; private set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// This response uses the unversioned base, so neither it nor the nested event receives a
        /// version number.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The result travels as the enum's integer value, matching the int cast in WriteXml.
            Result = xmlReader.ReadRequiredElementAsEnumID<InsuranceReviewActionResult>(XmlTag.Result);
 
            // The history event is optional and is read only when the next element is
            // "itemHistory". When it is absent, WorkFileEvent stays null.
            if (xmlReader.Name == XmlTag.ItemHistory)
            {
                WorkFileEvent = new HistoryWorkFileEvent();
                WorkFileEvent.ReadFullXml(xmlReader);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Result, (int)Result);

            if (WorkFileEvent != null)
            {
                WorkFileEvent.WriteFullXml(xmlWriter);
            }
        }

        private static class XmlTag
        {
            public const string Root = "mt0485Response";
            public const string Result = "result";
            public const string ItemHistory = "itemHistory";
        }

        #endregion
    }
}
