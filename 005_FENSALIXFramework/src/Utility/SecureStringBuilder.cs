using System;
using System.Text;

namespace FENSALIX.Framework.Utility
{
    // <summary>
    // This class was implemented to ensure that sensitive data was released immediately from memory.  
    // These classes attempt to remove strings from memory
    // by:
    // 1) small amounts can be zeroed
    // 2) larger amounts are not possible, but then garbage collection
    // 3) by destroing the existing instance and creating a new instance with the same name within this instance 
    // 4) everytime copies of a string are made, more memory that contains secure data is allocated, thereby increasing
    // the risk of a memory dump or diligent hacker.  Therefore, the more this wrapper is used, the better off you
    // are.
    // 
    // One more issue is paging memory to disk - it can't be stopped, and is likely to happen on VERY
    // large items (such as the memory used by these classes, and everytime a copy is made)
    // http://www.security-hacks.com/2008/01/06/vegas-hackers-get-passwords-from-memory/
    // </summary>
    public sealed class SecureStringBuilder : IDisposable
    {
        /// <summary>
        /// Only the builder's characters are cleared. Strings already produced by ToString or by
        /// the constructors remain in memory until the garbage collector reclaims them.
        /// </summary>
        private bool _disposed;
        private StringBuilder _internalStringBuilder;

        public SecureStringBuilder(string value)
        {
            Asserter.AssertIsNotNull("value", value);

            this.InternalStringBuilder = new StringBuilder(value);
        }

        public SecureStringBuilder(StringBuilder sb)
        {
            // The builder is shared rather than copied, so disposing this object zeroes the
            // caller's builder too.
            this.InternalStringBuilder = sb;
        }

        public SecureStringBuilder(SecureStringBuilder ssb)
        {
            // This goes through an immutable string, which leaves another uncleared copy of the
            // contents.
            this.InternalStringBuilder = new StringBuilder(ssb.ToString());
        }

        public StringBuilder InternalStringBuilder
        {
            get
            {
                return _internalStringBuilder;
            }
            private set
            {
                Asserter.AssertIsNotNull("InternalStringBuilder", value);

                _internalStringBuilder = value;
            }
        }

        public int Length
        {
            get
            {
                return _internalStringBuilder.Length;
            }
        }

        #region Append Methods
        public StringBuilder Append(byte value)
        {
            // The Append overloads return the inner builder, so chained calls bypass this wrapper.
            return InternalStringBuilder.Append(value);
        }

        public StringBuilder Append(char value)
        {
            return InternalStringBuilder.Append(value);
        }

        public StringBuilder Append(string value)
        {
            return InternalStringBuilder.Append(value);
        }

        #endregion

        public override string ToString()
        {
            return _internalStringBuilder.ToString();
        }

        #region Dispose Pattern Implementation
        ~SecureStringBuilder()
        {
            // The finalizer clears nothing. Only an explicit Dispose zeroes the contents.
            dispose(false);
        }

        private void dispose(bool disposing)
        {
            if (disposing)
            {
                // allows us to call Dispose multiple times without executing the below probably
                // already destroyed and disposed of funcionality
                if (!_disposed)
                {
                    //clear out the string stored (by filling out with zeros)
                    InternalStringBuilder.ZeroMemory();
                }

                // Clearing with zeros keeps the builder at its current length; it now holds '\0'
                // characters and can still be used afterwards.
                _disposed = true;
            }
        }

        public void Dispose()
        {
            //call my private dispose method
            dispose(true);

            //notify the GC that it doesn't need to bother calling our 
            //destructor because we've already completed our disposal
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
