/*
 * Keeps WorkerTaskType entries keyed by Int32 in the dictionary wrapper base, created either empty
 * for XML reading or from a list with its modification time.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using FENSALIX.Framework;

    [XmlSchemaVersion(1.1)]
    public class WorkerTaskTypeCollection : ReferenceDataEntryDictWrapper<Int32, WorkerTaskType>
    {
        #region ctors

        /// <summary>
        /// To enable ReadXML.
        /// </summary>
        public WorkerTaskTypeCollection()
        {
        }

        /// <summary>
        /// Hands both arguments unchanged to the base constructor.
        /// </summary>
        public WorkerTaskTypeCollection(ICollection<WorkerTaskType> list, DateTime modifiedDateTime)
            : base(list, modifiedDateTime)
        {
        }

        #endregion
    }
}
