/*
 * Reports an AsyncOperation's completion with its exception, cancellation flag and typed user
 * state.
 */
using System;
using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncEventing
{
    public delegate void ReportAsyncCompletedCallback<T>(AsyncOperation asyncOperation, Exception exception, bool isCancelled, T userState);
}
