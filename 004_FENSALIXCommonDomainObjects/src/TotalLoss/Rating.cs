/*
 * Declares an empty internal class Rating with no members.
 */
using FENSALIX.Common.DomainObjects.TotalLoss;
using FENSALIX.Common.DomainObjects.TotalLoss.Request;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    internal class Rating
    {
    }
}
