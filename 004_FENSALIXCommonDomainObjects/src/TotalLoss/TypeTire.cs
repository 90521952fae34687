/*
 * Declares an empty internal class TypeTire with no members.
 */
using System.Xml.Serialization;
using FENSALIX.Common.DomainObjects.TotalLoss.Tires;

namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    internal class TypeTire
    {
    }
}
