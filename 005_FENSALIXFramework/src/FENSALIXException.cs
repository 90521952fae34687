/*
 * Base exception for the framework carrying a Guid that identifies one error as it is wrapped:
 * each instance gets a new Guid, replaced by the inner exception's Guid when the direct inner
 * exception is also a FENSALIXException. The Guid travels through serialization as a string under
 * "guid", written by GetObjectData and read back by the protected constructor. ToString and
 * ToStringExtended add thread, machine and principal context to the base text, and the TryGet
 * methods search this exception and its inner chain by type, counting this exception itself.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Threading;

namespace FENSALIX.Framework
{
	[Serializable]
	public class FENSALIXException : Exception, ISerializable
	{
		private Guid _guid = Guid.NewGuid();

		public FENSALIXException(string message)
			: base(message)
		{
		}
		public FENSALIXException(string message, Exception innerException)
			: base(message, innerException)
		{
			// Only the direct inner exception is checked. Wrapping a non-FENSALIX exception gets
			// the fresh Guid made at construction.
			FENSALIXException fensalixException = innerException as FENSALIXException; 
			if (fensalixException != null)
			{_guid = fensalixException.Guid; }
		}
		/// <summary>
		/// Deserialization constructor; it expects the "guid" entry written by GetObjectData, and
		/// new Guid throws if that string is not a valid Guid.
		/// </summary>
		protected FENSALIXException(SerializationInfo serializeInfo, StreamingContext context)
			: base(serializeInfo, context)
		{
			this.Guid = new Guid(serializeInfo.GetValue("guid",typeof(string)).ToString());
		}

		#region Properties
		public Guid Guid
		{
			get { return _guid; }
			private set
			{
				Asserter.AssertIsNotNull("Guid", value);
				_guid = value;
			}
		}
		#endregion

		#region Serialization
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo serializeInfo, StreamingContext context)
		{
			base.GetObjectData(serializeInfo, context);

			serializeInfo.AddValue("guid", _guid.ToString());
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			StringBuilder str = new StringBuilder(1024);

			str.Append(base.ToString());
			str.AppendLine();
			// Reads the thread calling ToString, not necessarily the one that threw, and prints
			// its Name, which shows as empty when the thread was never named.
			str.AppendFormat("Thread ID: {0}", Thread.CurrentThread.Name);

			return str.ToString();
		}

		public string ToStringExtended()
		{
			StringBuilder str = new StringBuilder(1024);

			str.AppendFormat("Machine Name: {0}, Thread ID: {1}", EnvironmentUtility.MachineName, Thread.CurrentThread.Name);
			str.AppendLine();

			if (Thread.CurrentPrincipal == null)
				str.Append("Thread Principal: NULL");
			else
				str.AppendFormat("Thread Principal: {0}", Thread.CurrentPrincipal);
			
			str.AppendLine();

			str.Append(base.ToString());

			return str.ToString();
		}
		#endregion

		#region Util Methods
		/// <summary>
		/// Returns the innermost match: for a chain A (matching) then B then C (matching), it gives
		/// C.
		/// </summary>
		public bool TryGetFirst(Type exceptionType, out Exception foundException)
		{
			foundException = this.getFirstException(exceptionType, this);
			return (foundException == null) ? false : true;
		}

		/// <summary>
		/// Matches come back outermost first, so the chain above gives [A, C]; returns false when
		/// the array is empty.
		/// </summary>
		public bool TryGetAll(Type exceptionType, out Exception[] foundExceptions)
		{
				System.Collections.ArrayList list = this.getAllExceptions(exceptionType, this);
				list.Reverse();
				foundExceptions = (Exception[])list.ToArray(typeof(Exception));
				return foundExceptions.Length == 0 ? false:true;
		}

		/// <summary>
		/// Returns the outermost match, A in the chain above.
		/// </summary>
		public bool TryGetLast(Type exceptionType, out Exception foundException)
		{
			foundException = this.getLastException(exceptionType, this);
			return (foundException == null) ? false : true;
		}
		
		private Exception getFirstException(Type exceptionType, Exception exception)
		{
			if (exception == null) return null;

			// if this exception or sub-class was found
			if (exception.GetType().Equals(exceptionType) || exception.GetType().IsSubclassOf(exceptionType))
			{
				// On a match a deeper match still wins, so the search always runs to the end of
				// the chain.
				Exception innerException = this.getFirstException(exceptionType, exception.InnerException);
				if (innerException != null)
					return innerException;
				else
					return exception;
			}

			return this.getFirstException(exceptionType, exception.InnerException);
		}

		private Exception getLastException(Type exceptionType, Exception exception)
		{
			if (exception == null) return null;

			// if this exception or sub-class was found
			if (exception.GetType().Equals(exceptionType) || exception.GetType().IsSubclassOf(exceptionType))
			{
				return exception;
			}

			return this.getLastException(exceptionType, exception.InnerException);
		}

		private System.Collections.ArrayList getAllExceptions(Type exceptionType, Exception exception)
		{
			if (exception == null) return new System.Collections.ArrayList();

			// Recurses first and adds on the way back, so the list runs innermost to outermost
			// until TryGetAll reverses it.
			System.Collections.ArrayList list = this.getAllExceptions(exceptionType, exception.InnerException);

			// if this exception or sub-class was found
			if (exception.GetType().Equals(exceptionType) || exception.GetType().IsSubclassOf(exceptionType))
			{
				list.Add(exception);
			}

			return list;
		}
		#endregion
	}
}
