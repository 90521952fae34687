/*
 * Exposes a header, an underlying stream and a ThrowIfDisposed check.
 */
using System.IO;

namespace AlriVan.AutoTracker
{
    internal interface IParentTable
    {
        Header Header { get; }
        Stream Stream { get; }

        void ThrowIfDisposed();
    }
}
