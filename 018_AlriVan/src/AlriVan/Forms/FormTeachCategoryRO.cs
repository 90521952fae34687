/*
 * A dialog that collects an RO item, min and max values, a category, a sub-category and a sharing
 * choice. On Save it packs them with the account ID into JSON, passes that to the shared client
 * and closes with OK. On an exception it stays open, logs the error and shows the message.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Data;
using Serilog;

namespace AlriVan.Forms
{
    public partial class FormTeachCategoryRO : Form
    {
        public FormTeachCategoryRO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this() must run first so the controls exist before their text is set; the min and max
        /// values come from the shared settings, not from the caller.
        /// </summary>
        public FormTeachCategoryRO(string category, string subCategory, string roItem) : this()
        {
            modernTextBoxCategory.Text = category;
            modernTextBoxSubCategory.Text = subCategory;
            modernTextBoxRoItem.Text = roItem;
            modernTextBoxRoMin.Text = AlriVanSettings.Instance.RoMin;
            modernTextBoxRoMax.Text = AlriVanSettings.Instance.RoMax;
        }

        private void Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling Save blocks a second click while the call runs; both the success path
                // and the catch path enable it again.
                modernButtonSave.Enabled = false;

                string category = modernTextBoxCategory.Text;
                string subCategory = modernTextBoxSubCategory.Text;
                string roItem = modernTextBoxRoItem.Text;
                string roMin = modernTextBoxRoMin.Text;
                string roMax = modernTextBoxRoMax.Text;

                // The JSON keys take the local variable names, so renaming a local changes the
                // payload; forMyShopOnly is true unless Share With Network is chosen.
                string json = JsonConvert.SerializeObject(new
                {
                    category,
                    subCategory,
                    roItem,
                    roMin,
                    roMax,
                    AlriVanSettings.Instance.AccountID,
                    forMyShopOnly = modernRadioButtonForMyShopOnly.Checked
                });

                AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(json, "Save_Click", "FormTeachCategoryRO", "teach_ro_category", "48", AlriVanSettings.Instance.AccountID, null);

                modernButtonSave.Enabled = true;
                // OK tells a caller using ShowDialog that the save went through.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                modernButtonSave.Enabled = true;
                Log.Error(ex, "Failed to save ro info");
                MessageBox.Show(ex.Message);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell a dismissed dialog from a save.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
