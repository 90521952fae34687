/*
 * Progress event args whose ConcreteUserState returns the stored user state cast to T.
 */
using System.ComponentModel;

namespace FENSALIX.Framework.Patterns.AsyncEventing
{
   public class ConcreteProgressChangedEventArgs<T> : ProgressChangedEventArgs
   {
      public ConcreteProgressChangedEventArgs(int progressValue, T userState)
         :base(progressValue, userState) { }

      public T ConcreteUserState { get { return (T)UserState; } }
   }
}
