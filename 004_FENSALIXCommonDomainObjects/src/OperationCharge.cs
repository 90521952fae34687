/*
 * Holds one operation charge line: an optional operation type and a flag saying whether that type
 * was overridden, on top of what Charge provides. ReadXml and WriteXml handle just these two
 * values, in the same order, with the type code first.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a charge line for an operation.
    /// </summary>
    [DebuggerDisplay("Operation: {OperationType}")]
    public sealed class OperationCharge : Charge
    {
        #region Constant(s)

        private const string tagOperationTypeCode = "operation_type_code";
        private const string tagOperationTypeIsOverridden = "operation_type_is_overridden";

        #endregion
        #region Private Field(s)

        /// <summary>
        /// Nullable so a line can exist without an operation type. The type code element is
        /// optional in both reading and writing.
        /// </summary>
        private OperationType? _operationType;
        
        private bool _isTypeOverridden;

        #endregion
        #region Public Propert(ies)

        public OperationType? OperationType
        {
            get
            {
                return _operationType;
            }
            set
            {
                _operationType = value;
            }
        }

        /// <summary>
        /// Indicates whether or not <see cref="OperationType" /> is actually overridden.
        /// </summary>
        public bool IsTypeOverridden
        {
            get
            {
                return _isTypeOverridden;
            }
            set
            {
                _isTypeOverridden = value;
            }
        }
        
        #endregion
        #region Operation(s)

        internal void ReadXml(XmlReader xmlReader)
        {
            // read settings
            _operationType = EstimateLookupConverter.ToNullableOperationType(XmlUtility.ReadOptionalElement(xmlReader, tagOperationTypeCode));
            // The override flag is a required element, so it must be present even when the type
            // code is absent.
            _isTypeOverridden = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagOperationTypeIsOverridden);
        }

        internal void WriteXml(XmlWriter xmlWriter)
        {
            // write settings 
            XmlUtility.WriteOptionalElement(xmlWriter, tagOperationTypeCode, _operationType);
            XmlUtility.WriteRequiredElement(xmlWriter, tagOperationTypeIsOverridden, _isTypeOverridden);
        }
        #endregion
    }
}
