/*
 * Declares an empty attribute with no members; only its presence carries information.
 */
using System;
namespace FENSALIX.Common.DomainObjects
{
    public class VehiclePointOfImpactAttribute : Attribute
    {
    }
}
