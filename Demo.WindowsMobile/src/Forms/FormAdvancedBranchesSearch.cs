/*
 * Branch counterpart of the ATM search form: name, code, address and telephone boxes feed a
 * FormBranches results dialog, and a chosen branch is exposed through SelectedBranch. Both the
 * search path and the back menu clear the boxes and close with OK, so a null SelectedBranch is how
 * a caller sees that nothing was chosen. Exceptions are logged to the text log file rather than
 * shown.
 */
using System;
using System.Windows.Forms;


namespace Demo.WindowsMobile.Forms
{
    public partial class FormAdvancedBranchesSearch : Form
    {
        /// <summary>
        /// Stays null until a search returns a branch; the back menu does not reset it.
        /// </summary>
        public Tortatra.Tortatra.Branch SelectedBranch = null;
        
        
        public FormAdvancedBranchesSearch()
        {
            InitializeComponent();

           
        }

       

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxBranchAddress.Text = "";
                textBoxBranchCode.Text = "";
                textBoxBranchName.Text = "";
                textBoxBranchTel.Text = "";
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TextFileLogger logger = new TextFileLogger();
                logger.LogError("Stack Trace:" + ex.StackTrace + "\r\nMessage:" + ex.Message + "\r\n");

            }

        }

        private void buttonBranchesSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FormBranches formBranches = new FormBranches(textBoxBranchName.Text, textBoxBranchCode.Text, textBoxBranchAddress.Text, textBoxBranchTel.Text);
                // FormBranches also returns OK from its back menu without a pick, which is why the
                // null check below decides whether this form closes.
                if (formBranches.ShowDialog() == DialogResult.OK)
                {
                    SelectedBranch = formBranches.SelectedBranch;
                    if (SelectedBranch != null)
                    {
                        textBoxBranchAddress.Text = "";
                        textBoxBranchCode.Text = "";
                        textBoxBranchName.Text = "";
                        textBoxBranchTel.Text = "";
                        this.DialogResult = DialogResult.OK;
                    }
                }
                // ShowDialog does not dispose the dialog on close, so it is released here after
                // SelectedBranch has been copied out.
                formBranches.Dispose();
            }
            catch (Exception ex)
            {
                // The search may have failed before the results form reset the cursor.
                Cursor.Current = Cursors.Default;
                TextFileLogger logger = new TextFileLogger();
                logger.LogError("Stack Trace:" + ex.StackTrace + "\r\nMessage:" + ex.Message + "\r\n");
            }

        }
    }
}
