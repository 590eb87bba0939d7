/*
 * Collects ATM search criteria in four text boxes, passes them to a FormAtms results dialog, and
 * reports the chosen ATM back through SelectedAtm. A pick clears the boxes and closes this form
 * with OK. The back menu also clears them and closes with OK, so callers tell the two cases apart
 * by SelectedAtm rather than by DialogResult. Errors in either handler are written through
 * TextFileLogger instead of propagating.
 */
using System;
using System.Windows.Forms;


namespace Demo.WindowsMobile.Forms
{
    public partial class FormAdvancedAtmsSearch : Form
    {
        /// <summary>
        /// Stays null until a search returns an ATM; the back menu does not reset it.
        /// </summary>
        public Tortatra.Tortatra.Atm SelectedAtm = null;
        public FormAdvancedAtmsSearch()
        {
            InitializeComponent();
        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxAtmAddress.Text = "";
                textBoxAtmCode.Text = "";
                textBoxAtmName.Text = "";
                textBoxAtmTerminal.Text = "";
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                TextFileLogger logger = new TextFileLogger();
                logger.LogError("Stack Trace:" + ex.StackTrace + "\r\nMessage:" + ex.Message + "\r\n");

            }

        }

        private void buttonAtmsSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // FormAtms' Load resets the cursor, or the catch below if the search throws.
                Cursor.Current = Cursors.WaitCursor;
                // The four box texts are passed unchanged, empty strings included. ShowDialog
                // blocks until the results form closes.
                FormAtms formAtms = new FormAtms(textBoxAtmName.Text, textBoxAtmCode.Text, textBoxAtmAddress.Text, textBoxAtmTerminal.Text);
                if (formAtms.ShowDialog() == DialogResult.OK)
                {
                    SelectedAtm = formAtms.SelectedAtm;
                    if (SelectedAtm != null)
                    {
                        textBoxAtmAddress.Text = "";
                        textBoxAtmCode.Text = "";
                        textBoxAtmName.Text = "";
                        textBoxAtmTerminal.Text = "";
                        this.DialogResult = DialogResult.OK;
                    }
                }
                formAtms.Dispose();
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
