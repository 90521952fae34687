/*
 * Declares an empty internal class with no fields or methods.
 */
using System.Data.OleDb;
using System.Windows;

namespace AlriVan.App_Code
{
    class GaragePartnerPro
    {


    }
}
