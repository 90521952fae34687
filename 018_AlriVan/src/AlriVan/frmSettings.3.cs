using System.Windows.Forms;

using Serilog;

using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;

namespace AlriVan
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Per-class logger; events written here carry this form's type as their source context.
        /// </summary>
        static ILogger Log { get; } = Serilog.Log.ForContext<frmSettings>();
    }
 }
