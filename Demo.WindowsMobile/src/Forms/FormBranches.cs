/*
 * Shows the branches that match four search strings as a one-icon list, and returns the tapped
 * one. The constructor only stores the strings. The search runs in the Load handler, which adds
 * the icon, fills the list and then restores the default cursor that the caller set to a wait
 * cursor. Tapping a row stores its Branch and closes with OK; the back menu closes with OK and
 * leaves SelectedBranch null.
 */
using System;
using System.Windows.Forms;

namespace Demo.WindowsMobile.Forms
{
    public partial class FormBranches : Form
    {

        public Tortatra.Tortatra.Branch SelectedBranch
        {
            get { return selectedBranch; }
            set { selectedBranch = value; }
        }



        private string nameField = "";
        private string codeField = "";
        private string addressField = "";
        private string telField = "";
        private Tortatra.Tortatra.Branch selectedBranch = null;



        public FormBranches(string nameField, string codeField, string addressField, string telField)
        {
            InitializeComponent();
            this.nameField = nameField;
            this.codeField = codeField;
            this.addressField = addressField;
            this.telField = telField;
        }



        private void SetImageList()
        {
            // Becomes index 0 in the image list, the index every row uses.
            imageListBranch.Images.Add(Demo.WindowsMobile.Properties.Resources.branch_icon);
        }




        private void SetListView()
        {
            listViewBranches.Items.Clear();
            // The search call runs synchronously, on the UI thread during Load.
            System.Collections.Generic.List<Tortatra.Tortatra.Branch> branchesList = Tortatra.Tortatra.ServiceCall.SearchBranches(nameField, codeField, addressField, telField);
            listViewBranches.Columns.Add("نوع", 110, HorizontalAlignment.Center);
            listViewBranches.Columns.Add("نام", 350, HorizontalAlignment.Center);
            foreach (Tortatra.Tortatra.Branch branch in branchesList)
            {
                // The first column gets a fixed type text and the second the branch name. Tag
                // keeps the Branch object, so a selection maps straight back to it.
                ListViewItem item = new ListViewItem(new string[] { "شعبه", branch.name });
                item.ImageIndex = 0;
                item.Tag = branch;
                listViewBranches.Items.Add(item);
            }

        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TextFileLogger logger = new TextFileLogger();
                logger.LogError("Stack Trace:" + ex.StackTrace + "\r\nMessage:" + ex.Message + "\r\n");

            }
        }

        private void FormBranches_Load(object sender, EventArgs e)
        {
            // The icon must exist before the rows that refer to ImageIndex 0 are added.
            SetImageList();
            SetListView();
            Cursor.Current = Cursors.Default;
        }

        private void listViewBranches_SelectedIndexChanged(object sender, EventArgs e)
        {

            // A deselect also raises this event, with no row selected; the pick stays as it was.
            if (listViewBranches.SelectedIndices.Count == 0)
            {
                return;
            }
            // Only the first selected row is used, and its Tag is cast back to the Branch stored
            // in SetListView.
            selectedBranch = (Tortatra.Tortatra.Branch)listViewBranches.Items[listViewBranches.SelectedIndices[0]].Tag;
            this.DialogResult = DialogResult.OK;
        }
    }
}
