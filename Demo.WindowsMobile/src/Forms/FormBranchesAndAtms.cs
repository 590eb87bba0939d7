/*
 * Shows the branches and ATMs matching one search name and lets the user pick one. On Load the
 * form adds two icons, then calls ServiceCall.SearchBranchesAndAtms and adds one row per General
 * result, choosing its label and icon from the result's type and keeping the General in Tag.
 * Picking a row stores it in SelectedGeneral and closes the dialog with OK. The back menu item
 * also returns OK, so the caller must check SelectedGeneral, which stays null unless a row was
 * picked or the setter was used.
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
    public  class FormBranchesAndAtms : Form
    {
        #region Fields

        #region Base Fields
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Custom Fields
        /// <summary>
        /// Single search term, set by the constructor and passed unchanged to SearchBranchesAndAtms
        /// during Load.
        /// </summary>
        string searchField = "";
        /// <summary>
        /// Null until a row is picked; exposed through SelectedGeneral.
        /// </summary>
        General selectedGeneral = null;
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
            mainMenuBranchesAndAtms = new MainMenu();
            menuItemBack = new MenuItem();
            imageListBranchAndAtm = new ImageList();
            listViewBranchesAndAtms = new ListView();
            this.SuspendLayout();
            // 
            // mainMenuBranchesAndAtms
            // 
            this.mainMenuBranchesAndAtms.MenuItems.Add(this.menuItemBack);
            
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "بازگشت";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // imageListBranchAndAtm
            // 
            this.imageListBranchAndAtm.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // listViewBranchesAndAtms
            // 
            this.listViewBranchesAndAtms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBranchesAndAtms.FullRowSelect = true;
            this.listViewBranchesAndAtms.LargeImageList = this.imageListBranchAndAtm;
            this.listViewBranchesAndAtms.Location = new System.Drawing.Point(0, 0);
            this.listViewBranchesAndAtms.Name = "listViewBranchesAndAtms";
            this.listViewBranchesAndAtms.Size = new System.Drawing.Size(240, 268);
            this.listViewBranchesAndAtms.SmallImageList = this.imageListBranchAndAtm;
            this.listViewBranchesAndAtms.TabIndex = 0;
            this.listViewBranchesAndAtms.View = System.Windows.Forms.View.Details;
            this.listViewBranchesAndAtms.SelectedIndexChanged += new System.EventHandler(this.listViewBranchesAndAtms_SelectedIndexChanged);
            // 
            // FormBranchesAndAtms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.listViewBranchesAndAtms);
            this.Menu = this.mainMenuBranchesAndAtms;
            this.Name = "FormBranchesAndAtms";
            this.Text = "لیست شعبه ها و خودپردازها";
            this.Load += new System.EventHandler(this.FormBranchesAndAtms_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Base Components
        private MainMenu mainMenuBranchesAndAtms;
        private MenuItem menuItemBack;
        private ImageList imageListBranchAndAtm;
        private ListView listViewBranchesAndAtms;
        #endregion

        #region Constructors
        /// <summary>
        /// Only stores the term; no search runs until Load.
        /// </summary>
        public FormBranchesAndAtms(string searchName)
        {
            // 
            // Required designer code.
            // 

            this.InitializeComponent();
            searchField = searchName;
        }
        #endregion

        #region Public Properties
        public General SelectedGeneral
        {
            get { return selectedGeneral; }
            set { selectedGeneral = value; }
        }
        #endregion

        #region Custom Methods


        private void SetImageList()
        {
            // Order matters: the branch icon becomes index 0 and the ATM icon index 1, and the
            // rows built in SetListView refer to them by those numbers.
            imageListBranchAndAtm.Images.Add(Demo.WindowsMobile.Properties.Resources.branch_icon);
            imageListBranchAndAtm.Images.Add(Demo.WindowsMobile.Properties.Resources.atm_small);
        }

        private void SetListView()
        {
            listViewBranchesAndAtms.Items.Clear();
            List<General> generalList = ServiceCall.SearchBranchesAndAtms(searchField);

            listViewBranchesAndAtms.Columns.Add("نوع", 110, HorizontalAlignment.Left);
            listViewBranchesAndAtms.Columns.Add("نام", 350, HorizontalAlignment.Left);

            foreach (General general in generalList)
            {
                ListViewItem listViewItem;
                // Only a type of exactly 1 is shown as a branch with icon 0; every other value,
                // for example 0 or 2, falls to the else branch and is shown as an ATM with icon 1.
                if (general.type == 1)
                {
                    listViewItem = new ListViewItem(new string[] { "شعبه", general.name });
                    listViewItem.ImageIndex = 0;
                    // The whole General is kept in Tag so the selection handler can return it
                    // directly.
                    listViewItem.Tag = general;
                }
                else
                {
                    listViewItem = new ListViewItem(new string[] { "خودپرداز", general.name });
                    listViewItem.ImageIndex = 1;
                    listViewItem.Tag = general;
                }
                listViewBranchesAndAtms.Items.Add(listViewItem);

            }
            // The cursor reset sits at the end of SetListView, so it runs only after every row is
            // added; an exception from the search skips it.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Events


        /// <summary>
        /// SetImageList must run first so that the icon indices 0 and 1 used by SetListView already
        /// exist.
        /// </summary>
        private void FormBranchesAndAtms_Load(object sender, EventArgs e)
        {
            SetImageList();
            SetListView();
        }

        private void listViewBranchesAndAtms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A deselect also raises this event, with no row selected; the pick stays as it was.
            if (listViewBranchesAndAtms.SelectedIndices.Count == 0)
            {
                return;
            }
            // Reads only the first selected row; the cast to General holds because SetListView
            // stores a General in every Tag.
            selectedGeneral = (General)listViewBranchesAndAtms.Items[listViewBranchesAndAtms.SelectedIndices[0]].Tag;
            this.DialogResult = DialogResult.OK;
        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the modal form with the same OK result a pick gives, leaving
                // SelectedGeneral unchanged.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception is only written to the text log, and the form stays open.
                TextFileLogger textFileLogger = new TextFileLogger();
                textFileLogger.LogError("Stack Trace:" + ex.StackTrace + "\r\nMessage:" + ex.Message + "\r\n");
            }
        }


        #endregion
    }
}
