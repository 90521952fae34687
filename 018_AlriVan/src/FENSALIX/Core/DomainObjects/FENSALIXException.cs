/*
 * Gives each exception a Guid identifier that survives wrapping and serialization, and searches
 * the InnerException chain for exceptions of a given type. The Guid is new per instance, copied
 * from an inner FENSALIXException by the two-argument constructor, and saved and restored as a
 * string under the key "guid". ToString adds the current thread's name after the base text, while
 * ToStringExtended puts machine name, thread name and principal before it. The three Try methods
 * walk the chain recursively and match the exact type or any subclass of it.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Security.Permissions;
using System.Collections;

namespace FENSALIX.Core.DomainObjects
{
    [Serializable]
    public class FENSALIXException : Exception, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// A fresh Guid per instance unless the constructor takes one from an inner
        /// FENSALIXException.
        /// </summary>
        private Guid _guid = Guid.NewGuid();

        /// <summary>
        /// The setter is private, and only the deserialization constructor uses it; the
        /// two-argument constructor writes the field directly.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return _guid;
            }
            private set
            {
                _guid = value;
            }
        }

        #region Constructors

        public FENSALIXException(string message) : base(message) { }
        public FENSALIXException(string message, System.Exception innerException) : base(message, innerException)
        {
            // Reusing the inner Guid means a whole chain of wrapped FENSALIXExceptions shares one
            // identifier.
            FENSALIXException fensalixInnerException = innerException as FENSALIXException;
            if (fensalixInnerException != null)
            {
                _guid = fensalixInnerException.Guid;
            }
        }
        protected FENSALIXException(SerializationInfo serializeInfo, StreamingContext context) : base(serializeInfo, context)
        {
            // Parses the string that GetObjectData stored under "guid", so the identifier survives
            // a serialization round trip; the key must be the same in both methods.
            Guid = new Guid(serializeInfo.GetValue("guid", typeof(String)).ToString());
        }

        #endregion

        #region Serialization

        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo serializeInfo, StreamingContext context)
        {
            base.GetObjectData(serializeInfo, context);
            // Stored as text rather than as a Guid, which the deserialization constructor relies
            // on when it calls ToString and parses the result.
            serializeInfo.AddValue("guid", _guid.ToString());
        }

        #endregion

        #region ToString()

        public override string ToString()
        {
            StringBuilder exceptionMessage = new StringBuilder(1024);
            exceptionMessage.Append(base.ToString());
            exceptionMessage.AppendLine();
            // The label says ID, but the value is the thread's Name, which prints as empty text
            // for an unnamed thread.
            exceptionMessage.AppendFormat("Thread ID: {0}", Thread.CurrentThread.Name);
            return exceptionMessage.ToString();
        }

        public string ToStringExtended()
        {
            StringBuilder exceptionMessage = new StringBuilder(1024);
            exceptionMessage.AppendFormat("Machine Name: {0}, Thread ID: {1}", EnvironmentUtility.MachineName, Thread.CurrentThread.Name);
            exceptionMessage.AppendLine();
            // A null principal is written out as a literal marker so that the line is never blank.
            if (Thread.CurrentPrincipal == null)
            {
                exceptionMessage.Append("Thread Principal: NULL");
            }
            else
            {
                exceptionMessage.AppendFormat("Thread Principal: {0}", Thread.CurrentPrincipal);
            }
            exceptionMessage.AppendLine();
            exceptionMessage.Append(base.ToString());
            return exceptionMessage.ToString();
        }

        #endregion

        #region Exception Access

        /// <summary>
        /// "First" means innermost. In a chain where A wraps B wraps C, and A and B match, this
        /// returns B and true.
        /// </summary>
        public bool TryGetFirst(Type exceptionType, out System.Exception foundException)
        {
            foundException = getFirstException(exceptionType, this);
            return foundException != null;
        }

        public bool TryGetAll(Type exceptionType, out System.Exception[] foundExceptions)
        {
            ArrayList foundList = getAllExceptions(exceptionType, this);
            // getAllExceptions collects innermost first, so reversing puts the outermost first:
            // the chain A, B, C with A and B matching yields [A, B]. With no match the array is
            // empty and the method returns false.
            foundList.Reverse();
            foundExceptions = (System.Exception[])foundList.ToArray(typeof(System.Exception));
            return foundExceptions.Length != 0;
        }

        /// <summary>
        /// "Last" means the outermost match: for the same chain this returns A, because the walk
        /// inward stops at the first hit.
        /// </summary>
        public bool TryGetLast(Type exceptionType, out System.Exception foundException)
        {
            foundException = getLastException(exceptionType, this);
            return foundException != null;
        }

        private System.Exception getFirstException(Type exceptionType, System.Exception exception)
        {
            if (exception == null)
            {
                return null;
            }
            if (!exception.GetType().Equals(exceptionType) &&
                    !(exception.GetType().IsSubclassOf(exceptionType)))
            {
                return getFirstException(exceptionType, exception.InnerException);
            }

            // Even when this exception matches, the search goes on inward, so any deeper match
            // takes precedence over it.
            System.Exception tryDeeperException = getFirstException(exceptionType, exception.InnerException);
            if (tryDeeperException != null)
            {
                return tryDeeperException;
            }

            return exception;
        }

        private System.Exception getLastException(Type exceptionType, System.Exception exception)
        {
            if (exception == null)
            {
                return null;
            }
            if (exception.GetType().Equals(exceptionType) ||
                    (exception.GetType().IsSubclassOf(exceptionType)))
            {
                return exception;
            }

            return getLastException(exceptionType, exception.InnerException);
        }

        private ArrayList getAllExceptions(Type exceptionType, System.Exception exception)
        {
            if (exception == null)
            {
                return new ArrayList();
            }

            // Recurses to the end of the chain before adding anything, so matches are added on the
            // way back out in innermost-first order.
            ArrayList resultList = getAllExceptions(exceptionType, exception.InnerException);
            if (exception.GetType().Equals(exceptionType) || (exception.GetType().IsSubclassOf(exceptionType)))
            {
                resultList.Add(exception);
            }

            return resultList;
        }

        #endregion
    }
}
