/*
 * Holds two namespace URI strings as constants; callers compile in their values, so changing them
 * requires rebuilding those callers.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class PathwaysWorkfileConstants
    {
        public const String PathwaysWorkfileNamespace = "http://www.pathways.example/Pathways/Workfile";
        public const String CommonTypesNamespace = "http://www.pathways.example/Pathways/CommonType";
    }
}
