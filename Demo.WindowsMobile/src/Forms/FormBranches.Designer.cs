namespace Demo.WindowsMobile.Forms
{
    partial class FormBranches
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuBranches = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.listViewBranches = new System.Windows.Forms.ListView();
            this.imageListBranch = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // mainMenuBranches
            // 
            this.mainMenuBranches.MenuItems.Add(this.menuItemBack);
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "بازگشت";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // listViewBranches
            // 
            this.listViewBranches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBranches.FullRowSelect = true;
            this.listViewBranches.LargeImageList = this.imageListBranch;
            this.listViewBranches.Location = new System.Drawing.Point(0, 0);
            this.listViewBranches.Name = "listViewBranches";
            this.listViewBranches.Size = new System.Drawing.Size(240, 268);
            this.listViewBranches.SmallImageList = this.imageListBranch;
            this.listViewBranches.TabIndex = 0;
            this.listViewBranches.View = System.Windows.Forms.View.SmallIcon;
            this.listViewBranches.SelectedIndexChanged += new System.EventHandler(this.listViewBranches_SelectedIndexChanged);
            // 
            // imageListBranch
            // 
            this.imageListBranch.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // FormBranches
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.listViewBranches);
            this.Menu = this.mainMenuBranches;
            this.Name = "FormBranches";
            this.Text = "لیست شعبه ها";
            this.Load += new System.EventHandler(this.FormBranches_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenuBranches;
        private System.Windows.Forms.ListView listViewBranches;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.ImageList imageListBranch;
    }
}
