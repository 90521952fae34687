/*
 * Declares the name, size and .NET type that a column exposes.
 */
using System;

namespace AlriVan.AutoTracker
{
    public interface IColumn
    {
        string Name { get; }
        Int32 Size { get; }
        Type Type { get; }
    }
}
