/*
 * Enumerations for a file-open mode and a connection type, used with the QBXMLRP2 interop.
 */
namespace Interop.QBXMLRP2
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The enumeration defining qbFileMode
    /// </summary>
    [Guid("1BF2FE55-3BE7-44F7-AEC4-157814B73ADB")]
    public enum QBFileMode
    {
        qbFileOpenSingleUser,
        qbFileOpenMultiUser,
        qbFileOpenDoNotCare
    }

    /// <summary>
    /// The enumeration defining QBXMLRPConnectionType
    /// </summary>
    public enum QBXMLRPConnectionType
    {
        /// <summary>
        /// Connection types carry explicit values 0 to 4, so their numbers stay fixed if members
        /// are reordered. The file modes take implicit values 0, 1 and 2 in declaration order.
        /// </summary>
        unknown = 0,
        localQBD = 1,
        remoteQBD = 2,
        localQBDLaunchUI = 3,
        remoteQBOE = 4
    }
}
