/*
 * Copies a worker principal's first and last name into a PathwaysWorkFileEvent's existing Author
 * and returns that same event so calls can be chained.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Security;

namespace FENSALIX.Common.DomainObjects
{
    public static class PathwaysWorkFileEventExtensions
    {
        /// <summary>
        /// Initializes the _author.
        /// </summary>
        /// <param name="workerPrincipal">The worker principal.</param>
        public static PathwaysWorkFileEvent InitializeAuthor(this PathwaysWorkFileEvent pathwaysWorkFileEvent, WorkerPrincipal workerPrincipal)
        {
            // Fails fast on a null principal before any name is copied.
            Asserter.AssertIsNotNull("workerPrincipal", workerPrincipal);
            pathwaysWorkFileEvent.Author.FirstName = workerPrincipal.ConcreteIdentity.FirstName;
            pathwaysWorkFileEvent.Author.LastName = workerPrincipal.ConcreteIdentity.LastName;
            return pathwaysWorkFileEvent;
        }
    }
}
