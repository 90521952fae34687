using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// MT0341 Response returning the result and the updated repair order
    /// </summary>
    public sealed class MT0341Response : XmlVersionConvertableBase
    {
        #region XmlTag
        static class XmlTag
        {
            public const string Root = "mt0341Response";
            public const string Result = "result";
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public MT0341Response()
        {
        }

        /// <summary>
        /// The repair order field is assigned directly because the property setter rejects null.
        /// </summary>
        public MT0341Response(ActionResult result)
        {
            this.Result = result;
            //Note: The setter for RepairOrder is private, and we want the default to be null if no updated repair order available
            this._repairOrder = null;
        }

        public MT0341Response(ActionResult result, RepairOrder repairOrder)
        {
            this.Result = result;
            this.RepairOrder = repairOrder;
        }
        #endregion

        #region Result

        /// <summary>
        /// Result of the action
        /// </summary>
        public ActionResult Result
        {
            get { return _result; }
            private set
            {
                Asserter.AssertIsNotNull("Result", value);

                _result = value;
            }
        }
        ActionResult _result;

        #endregion

        #region RepairOrder

        /// <summary>
        /// Returns the updated repair order - internal workfile
        /// </summary>
        public RepairOrder RepairOrder
        {
			get { return _repairOrder; }
			private set
			{
				Asserter.AssertIsNotNull ("RepairOrder", value);

				_repairOrder = value;
			}
        }
		RepairOrder _repairOrder;
        #endregion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
			// Fields are assigned directly to bypass the asserting setters; the result is stored
			// as a numeric enum ID, matching the int cast in WriteXml.
			this._result = XmlUtility.ReadRequiredElementAsEnumID<ActionResult>(xmlReader, XmlTag.Result);

			// Any start element after the result is taken to be the repair order, since nothing
			// else follows it.
			if (xmlReader.IsStartElement())
			{
				this._repairOrder = new RepairOrder();
				_repairOrder.ReadFullXml(xmlReader, versionNumber);
			}
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Result, (int)this._result);

			// A null repair order writes nothing, which reads back as null.
			if (this._repairOrder != null)
			{
				this._repairOrder.WriteFullXml(xmlWriter, versionNumber);
			}
        }
    }
}
