using System;
using System.Data.SqlClient;
using ADO = System.Data;
using DB= ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.SimpleDB;

namespace AlriVan.Queries
{
    /// <summary>
    /// Describes one stored procedure parameter. The constructor sets nothing, so Name and Type
    /// start null and IsOutput starts false.
    /// </summary>
    internal class GetParameters
    {
        #region Data Members
        /// <summary>
        /// Return parameter name in sp
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Return the type
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Return  true if out put value sp otherwise false
        /// </summary>
        public bool IsOutput { get; set; }
        #endregion
        #region Methods
        public GetParameters()
        {
          
        }
        #endregion
    }
}
