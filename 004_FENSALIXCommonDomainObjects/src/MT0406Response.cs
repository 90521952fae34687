using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a representation of the MT0406 Response message which holds information about the estimates
    /// retrieved during the service operation.
    /// </summary>
    public class MT0406Response : XmlConvertableBase
    {
        #region Variables (2)

        private Estimates _estimates;
        private WorkFileUpdateResult _workFileUpdateResult;

        #endregion

        #region Constructors (3)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0406Response" /> class.
        /// </summary>
        public MT0406Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0406Response" /> class.
        /// Used when the high timestamps do not match.  Estimates are not passed back in this case.
        /// </summary>
        /// <param name="workFileUpdateResult">Result of the Work File update.</param>
        public MT0406Response(WorkFileUpdateResult workFileUpdateResult)
        {
            //Assert is put here since we don't expect any responses other than the ones specified by the constructors.
            Asserter.Assert(workFileUpdateResult == WorkFileUpdateResult.DataHasBeenModified,
                "No other WorkFileUpdateResult value is supported by this constructor.");
            // In this case only the update result is sent. Estimates stays null, so WriteXml omits
            // the estimates element.
            UpdateResult = workFileUpdateResult;
            Estimates = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0406Response" /> class.
        /// </summary>
        /// <param name="estimates">Estimates retrieved for this WorkFile.</param>
        public MT0406Response(Estimates estimates)
        {
            // The success path always carries estimates, and the null check below enforces that.
            UpdateResult = WorkFileUpdateResult.Success;

            Asserter.AssertIsNotNull("Estimates", estimates);
            Estimates = estimates;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets the value of the Result of the Work File update.
        /// </summary>
        public WorkFileUpdateResult UpdateResult
        {
            get { return _workFileUpdateResult; }
            private set { _workFileUpdateResult = value; }
        }

        /// <summary>
        /// Gets the Estimates returned from the service.
        /// </summary>
        public Estimates Estimates
        {
            get { return _estimates; }
            private set { _estimates = value; }
        }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader" />  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The update result comes first. Estimates follow only when the element name matches,
            // which means they may be missing after a DataHasBeenModified result.
            UpdateResult = XmlUtility.ReadRequiredElementAsEnumName<WorkFileUpdateResult>(xmlReader, XmlTag.UpdateResult);

            // When the estimates element is absent, Estimates stays null after reading.
            if (xmlReader.Name == Estimates.XmlRootTag)
            {
                Estimates = new Estimates();
                Estimates.ReadFullXml(xmlReader);
            }
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter" />.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The update result is always written, and estimates are written only if present,
            // which mirrors the optional read in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdateResult, UpdateResult);

            if (_estimates != null)
            {
                _estimates.WriteFullXml(xmlWriter);
            }
        }

        #endregion

        /// <summary>
        /// Represents the schema for the MT0406Response XML.
        /// </summary>
        private static class XmlTag
        {
            #region Constants (2)

            public const string Root = "mt0406Response";
            public const string UpdateResult = "updateResult";

            #endregion
        }
    }
}
