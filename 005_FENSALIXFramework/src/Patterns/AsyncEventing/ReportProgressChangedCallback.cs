/*
 * Reports an AsyncOperation's progress as an integer, with typed user state.
 */
using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncEventing
{
    public delegate void ReportProgressChangedCallback<T>(AsyncOperation asyncOperation, int progress, T userState);
}
