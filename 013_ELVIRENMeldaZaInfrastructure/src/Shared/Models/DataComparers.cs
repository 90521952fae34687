using System.Collections.Generic;
using ELVIREN.MeldaZa.Services.Models;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models;

/// <summary>
/// Provides predefined comparers for the data models.
/// <para>
/// This class offers reusable instances of <see cref="CustinvtComparer"/>, 
/// <see cref="CustomerComparer"/>, <see cref="Customer2Comparer"/>, and 
/// <see cref="RoaheadComparer"/> to simplify grouping 
/// or deduplicating collections of the respective model types.
/// </para>
/// </summary>
public static class Comparers
{
    public static CustinvtComparer Custinvt { get; } = new CustinvtComparer();
    public static CustomerComparer Customer { get; } = new CustomerComparer();
    public static Customer2Comparer Customer2 { get; } = new Customer2Comparer();
    public static RoaheadComparer Roahead { get; } = new RoaheadComparer();
}

/// <summary>
/// Compares two <see cref="CustinvtModel"/> instances based on their PRIUNID 
/// value for equality and hash code generation.
/// </summary>
public class CustinvtComparer : IEqualityComparer<CustinvtModel>
{
    /// <summary>
    /// Two rows are equal only when PRIUNID matches. Other fields are ignored, so when
    /// deduplicating the first row seen with a given PRIUNID is kept.
    /// </summary>
    public bool Equals(CustinvtModel x, CustinvtModel y) => x.PRIUNID == y.PRIUNID;
    /// <summary>
    /// Hashes the same key used by Equals, so the two stay consistent for sets and Distinct. A null
    /// model throws.
    /// </summary>
    public int GetHashCode(CustinvtModel obj) => obj.PRIUNID.GetHashCode();
}

/// <summary>
/// Comparer for <see cref="Customer2Model"/> instances.
/// Compares instances based on the CUSTNO property to determine equality and 
/// generate hash codes for collections such as HashSets or when used in
/// deduplication scenarios.
/// </summary>
public class CustomerComparer : IEqualityComparer<Customer2Model>
{
    /// <summary>
    /// Matches on CUSTNO alone. A null model passed to either method throws before comparing.
    /// </summary>
    public bool Equals(Customer2Model x, Customer2Model y) => x.CUSTNO == y.CUSTNO;
    /// <summary>
    /// This must hash CUSTNO, the same key as Equals, or rows that are equal could end up in
    /// different hash buckets.
    /// </summary>
    public int GetHashCode(Customer2Model obj) => obj.CUSTNO.GetHashCode();
}
