using System;
using System.Collections.Generic;

namespace FENSALIX.Framework.Security.Principal
{
    /// <summary>
    /// Provides an authorization comparer that compares one <see cref="WorkerPrincipal"/> instance to another based
    /// on authorization sets.
    /// </summary>
    public sealed class WorkerPrincipalAuthorizationComparer : IEqualityComparer<WorkerPrincipal>
    {
        /// <summary>
        /// Checks the equality of two worker principals based on their authorization sets.
        /// </summary>
        /// <param name="x">
        ///   The original worker principal we are checking against.
        /// </param>
        /// <param name="y">
        ///   The new worker principal that we are making sure contains a rights level that is equal to or lesser
        ///   than the original fp bucket.
        /// </param>
        /// <returns>
        ///   True if the set of modules is equal, the set of locations is equal, and the set of permissions is
        ///   equal; false otherwise.
        /// </returns>
        public static bool CheckEquality(WorkerPrincipal x, WorkerPrincipal y)
        {
            // Builds a throwaway comparer on each call, because the comparer keeps no state
            // between calls.
            return new WorkerPrincipalAuthorizationComparer().Equals(x, y);
        }

        /// <summary>
        /// Checks the equality of two worker principals based on their authorization sets.
        /// </summary>
        /// <param name="x">
        ///   The original worker principal we are checking against.
        /// </param>
        /// <param name="y">
        ///   The new worker principal that we are making sure contains a rights level that is equal to or lesser
        ///   than the original fp bucket.
        /// </param>
        /// <returns>
        ///   True if the set of modules is equal, the set of locations is equal, and the set of permissions is
        ///   equal; false otherwise.
        /// </returns>
        public bool Equals(WorkerPrincipal x, WorkerPrincipal y)
        {
            // If both are null, return true
            if (x == null && y == null) return true;

            // If one is null, return false
            if (x == null && y != null) return false;

            // If one is null, return false
            if (x != null && y == null) return false;

            // Verify user IDs
            if (x.ConcreteIdentity.UserID != y.ConcreteIdentity.UserID) return false;

            // Verify worker IDs
            if (x.ConcreteIdentity.WorkerID != y.ConcreteIdentity.WorkerID) return false;

            // The checks run from cheapest to most costly, and the first mismatch ends the
            // comparison. Features are compared by code only.
            if (!compareModules(x, y)) return false;

            if (!compareLocations(x, y)) return false;

            if (!comparePermissions(x, y)) return false;

            if (!compareFeatures(x, y)) return false;

            return true;
        }

        /// <summary>
        /// Gets the hash code of the object.
        /// </summary>
        /// <param name="obj">The object whose hash code needs to be returned.</param>
        /// <returns>The hash code of the object.</returns>
        public int GetHashCode(WorkerPrincipal obj)
        {
            // Hashes on the user ID alone, which Equals also checks, so principals that compare
            // equal always hash alike. Principals with different rights but the same user share a
            // bucket. A null obj throws here, whereas Equals accepts null.
            return obj.ConcreteIdentity.UserID;
        }

        /// <summary>
        /// Compares the modules in x and y.
        /// </summary>
        /// <param name="x">
        ///   The original worker principal we are checking against.
        /// </param>
        /// <param name="y">
        ///   The new worker principal that we are making sure contains a rights level that is equal to or lesser
        ///   than the original fp bucket.
        /// </param>
        /// <returns>
        ///   True if all modules in the original and the new (y) can be matched; false if not.
        /// </returns>
        private bool compareModules(WorkerPrincipal x, WorkerPrincipal y)
        {
            // Copies x's modules so that matched entries can be struck out without changing the
            // principal.
            List<DependentCabModule> xModules = new List<DependentCabModule>(x.Company.Modules);

            foreach (var yCabModule in y.Company.Modules)
            {
                // Matching is a multiset match by name. Each y module uses up one x module, so a
                // name duplicated in y needs the same number of duplicates in x. For example, x
                // {A, B} against y {A, A} fails on the second A.
                var xCabModule = xModules.Find(z => z.Name == yCabModule.Name);
                if (xCabModule != null)
                {
                    // Removes the first entry with this name, so one x module never answers for
                    // two y modules.
                    xModules.Remove(xCabModule);
                }
                else
                {
                    return false;
                }
            }

            // Verify all modules have been matched
            if (xModules.Count > 0) return false;
            // Reaching this line means both lists held the same names with the same counts, in any
            // order.
            return true;
        }

        /// <summary>
        /// Compares the locations in x and y.
        /// </summary>
        /// <param name="x">
        ///   The original worker principal we are checking against.
        /// </param>
        /// <param name="y">
        ///   The new worker principal that we are making sure contains a rights level that is equal to or lesser
        ///   than the original fp bucket.
        /// </param>
        /// <returns>
        ///   True if all locations in the original and the new (y) can be matched; false if not.
        /// </returns>
        private bool compareLocations(WorkerPrincipal x, WorkerPrincipal y)
        {
            // Same multiset matching as for modules, keyed on the location code.
            List<Location> xLocations = new List<Location>(x.GetPermittedLocations());

            foreach (var yLocation in y.GetPermittedLocations())
            {
                var xLocation = xLocations.Find(z => z.Code == yLocation.Code);
                if (xLocation != null)
                {
                    xLocations.Remove(xLocation);
                }
                else
                {
                    return false;
                }
            }

            // Verify all locations have been matched
            if (xLocations.Count > 0) return false;
            return true;
        }

        /// <summary>
        /// Compares the permissions in x and y.
        /// </summary>
        /// <param name="x">
        ///   The original worker principal we are checking against.
        /// </param>
        /// <param name="y">
        ///   The new worker principal that we are making sure contains a rights level that is equal to or lesser
        ///   than the original fp bucket.
        /// </param>
        /// <returns>
        ///   True if all permissions in the original and the new (y) can be matched; false if not.
        /// </returns>
        private bool comparePermissions(WorkerPrincipal x, WorkerPrincipal y)
        {
            // Permissions are plain strings, matched by exact ordinal equality, which is case
            // sensitive.
            List<string> xPermissions = new List<string>(x.PermissionInfo.GetPermissions());

            foreach (var yPermission in y.PermissionInfo.GetPermissions())
            {
                // Find returns null when nothing matches, so a null permission string in x could
                // never be matched.
                var xPermission = xPermissions.Find(z => z == yPermission);
                if (xPermission != null)
                {
                    xPermissions.Remove(xPermission);
                }
                else
                {
                    return false;
                }
            }

            // Verify all permissions have been matched
            if (xPermissions.Count > 0) return false;
            return true;
        }

        /// <summary>
        /// Compares the features in x and y.
        /// </summary>
        /// <param name="x">
        ///   The original worker principal we are checking against.
        /// </param>
        /// <param name="y">
        ///   The new worker principal that we are making sure contains a rights level that is equal to or lesser
        ///   than the original fp bucket.
        /// </param>
        /// <returns>
        ///   True if all features in the original and the new (y) can be matched; false if not.
        /// </returns>
        private bool compareFeatures(WorkerPrincipal x, WorkerPrincipal y)
        {
            // Features are matched by code, in the same strike-out manner as the other sets.
            List<Feature> xPermissions = new List<Feature>(x.PermissionInfo.GetPermittedFeatures());

            foreach (var yFeature in y.PermissionInfo.GetPermittedFeatures())
            {
                var xFeature = xPermissions.Find(z => z.Code == yFeature.Code);
                if (xFeature != null)
                {
                    xPermissions.Remove(xFeature);
                }
                else
                {
                    return false;
                }
            }

            // Verify all features have been matched
            if (xPermissions.Count > 0) return false;
            return true;
        }
    }
}
