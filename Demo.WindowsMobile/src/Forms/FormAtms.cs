/*
 * Shows a list of ATMs found by four search terms and lets the user pick one. The constructor only
 * stores the terms. On Load the form first fills its image list, then calls ServiceCall.SearchAtms
 * and adds one row per result, with the Atm itself kept in the row's Tag. Picking a row stores
 * that Atm in SelectedAtm and closes the dialog with OK. The back menu item also returns OK, so a
 * caller tells the two apart by SelectedAtm, which stays null unless a row was picked or the
 * setter was used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Demo.WindowsMobile.Properties;
using Tortatra.Tortatra;

namespace Demo.WindowsMobile.Forms
{
    public  class FormAtms : Form
    {
        #region Fields

        #region Base Fields
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Custom Fields
        /// <summary>
        /// Search terms passed to SearchAtms in this order; the constructor overwrites these empty
        /// defaults.
        /// </summary>
        string nameField = "";
        string codeField = "";
        string addressField = "";
        string terminalField = "";
        /// <summary>
        /// Stays null until a row is picked; the caller reads it through SelectedAtm after the
        /// dialog closes.
        /// </summary>
        Atm selectedAtm = null;
        #endregion

        #endregion

        #region Base Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenuAtms = new MainMenu();
            menuItemBack = new MenuItem();
            listViewAtms = new ListView();
            imageListAtm = new ImageList();
            this.SuspendLayout();
            // 
            // mainMenuAtms
            // 
            this.mainMenuAtms.MenuItems.Add(this.menuItemBack);
            
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "بازگشت";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // listViewAtms
            // 
            this.listViewAtms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAtms.FullRowSelect = true;
            this.listViewAtms.LargeImageList = this.imageListAtm;
            this.listViewAtms.Location = new System.Drawing.Point(0, 0);
            this.listViewAtms.Name = "listViewAtms";
            this.listViewAtms.Size = new System.Drawing.Size(240, 268);
            this.listViewAtms.SmallImageList = this.imageListAtm;
            this.listViewAtms.TabIndex = 0;
            this.listViewAtms.View = System.Windows.Forms.View.Details;
            this.listViewAtms.SelectedIndexChanged += new System.EventHandler(this.listViewAtms_SelectedIndexChanged);
            // 
            // imageListAtm
            // 
            this.imageListAtm.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // FormAtms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.listViewAtms);
            this.Menu = this.mainMenuAtms;
            this.Name = "FormAtms";
            this.Text = "لیست خودپردازها";
            this.Load += new System.EventHandler(this.FormAtms_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        
        #region Base Components
        private MainMenu mainMenuAtms;
        private MenuItem menuItemBack;
        private ListView listViewAtms;
        private ImageList imageListAtm;
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent runs first so the controls exist; the four terms are only stored
        /// here and are not used until Load fires.
        /// </summary>
        public FormAtms(string nameField, string codeField, string addressField, string terminalField)
        {
            // 
            // Required designer code.
            // 

            this.InitializeComponent();
            this.nameField = nameField;
            this.codeField = codeField;
            this.addressField = addressField;
            this.terminalField = terminalField;
        }
        #endregion

        #region Public Properties
        public Atm SelectedAtm
        {
            get { return selectedAtm; }
            set { selectedAtm = value; }
        }
        #endregion

        #region Custom Methods

        private void SetImageList()
        {
            // Only one image is added, so it sits at index 0, the index every row in SetListView
            // uses; Load must call this before SetListView.
            imageListAtm.Images.Add(Demo.WindowsMobile.Properties.Resources.atm_small);
        }

        private void SetListView()
        {
            listViewAtms.Items.Clear();
            // The search runs synchronously inside Load, so the list is filled only after this
            // call returns.
            List<Atm> atmsList = ServiceCall.SearchAtms(nameField, codeField, addressField, terminalField);

            // Columns are added here rather than in InitializeComponent; Load calls this once, so
            // the list ends up with exactly these two columns.
            listViewAtms.Columns.Add("نوع", 110, HorizontalAlignment.Left);
            listViewAtms.Columns.Add("نام", 350, HorizontalAlignment.Left);

            foreach (Atm atm in atmsList)
            {
                ListViewItem listViewItem;
                // Every row gets the same fixed first-column text plus the ATM's name; Tag holds
                // the Atm so a selection maps back to it without another lookup.
                listViewItem = new ListViewItem(new string[] { "خودپرداز", atm.name });
                listViewItem.ImageIndex = 0;
                listViewItem.Tag = atm;
                listViewAtms.Items.Add(listViewItem);            
            }
        }

        #endregion

        #region Events
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes a modal form; OK is returned here as well, so a back
                // press differs from a pick only in SelectedAtm.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failure here is only written to the text log; the form stays open.
                TextFileLogger textFileLogger = new TextFileLogger();
                textFileLogger.LogError("Stack Trace:" + ex.StackTrace + "\r\nMessage:" + ex.Message + "\r\n");
            }
        }
        private void FormAtms_Load(object sender, EventArgs e)
        {
            SetImageList();
            SetListView();
            // Puts the cursor back to the default only after the rows are filled, so any cursor
            // set before Load remains while the search runs.
            Cursor.Current = Cursors.Default;
        }

        private void listViewAtms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A deselect also raises this event, with no row selected; the pick stays as it was.
            if (listViewAtms.SelectedIndices.Count == 0)
            {
                return;
            }
            // Only the first selected index is read; the cast holds because SetListView puts an
            // Atm in every row's Tag.
            selectedAtm = (Atm)listViewAtms.Items[listViewAtms.SelectedIndices[0]].Tag;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
