/*
 * Completion event args whose ConcreteUserState casts the stored user state back to T on each
 * read.
 */
using System;
using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncEventing
{
   public class ConcreteAsyncCompletedEventArgs<T> : AsyncCompletedEventArgs
   {
      public ConcreteAsyncCompletedEventArgs(Exception exception, bool isCancelled, T userState)
         :base(exception, isCancelled, userState) { }

      public T ConcreteUserState { get { return (T)UserState; } }
   }
}
