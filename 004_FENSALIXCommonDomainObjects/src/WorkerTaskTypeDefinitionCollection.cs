namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using FENSALIX.Framework;

    /// <summary>
    /// There is only one such definition collection in system
    /// </summary>
    [XmlSchemaVersion(1.0)]
    public class WorkerTaskTypeDefinitionCollection : ReferenceDataEntryDictWrapper<Int32, WorkerTaskTypeDefinition>
    {
        #region ctors

        /// <summary>
        /// To enable ReadXML.
        /// </summary>
        public WorkerTaskTypeDefinitionCollection()
        {
        }

        /// <summary>
        /// Builds the collection from existing definitions, stamped with the given modification
        /// time.
        /// </summary>
        public WorkerTaskTypeDefinitionCollection(IList<WorkerTaskTypeDefinition> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

        #endregion
    }
}
