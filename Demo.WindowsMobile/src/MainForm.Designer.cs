namespace Demo.WindowsMobile
{
   partial class MainForm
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         this.mainMenu = new System.Windows.Forms.MainMenu();
         this.pageMenuItem = new System.Windows.Forms.MenuItem();
         this.clearMapMenuItem = new System.Windows.Forms.MenuItem();
         this.hideMenuItem = new System.Windows.Forms.MenuItem();
         this.exitMenuItem = new System.Windows.Forms.MenuItem();
         this.fileMenuItem = new System.Windows.Forms.MenuItem();
         this.mnuCurrentPos = new System.Windows.Forms.MenuItem();
         this.advancedSearchMenuItem = new System.Windows.Forms.MenuItem();
         this.advancedBranchMenuItem = new System.Windows.Forms.MenuItem();
         this.advancedAtmMenuItem = new System.Windows.Forms.MenuItem();
         this.positionsMenuItem = new System.Windows.Forms.MenuItem();
         this.positionsBranchsMenuItem = new System.Windows.Forms.MenuItem();
         this.positionsAtmsMenuItem = new System.Windows.Forms.MenuItem();
         this.timerKeeperOfLife = new System.Windows.Forms.Timer();
         this.pictureBoxZoomOut = new System.Windows.Forms.PictureBox();
         this.pictureBoxZoomIn = new System.Windows.Forms.PictureBox();
         this.textBoxBranchesAndAtmsSearch = new System.Windows.Forms.TextBox();
         this.buttonBranchesAndAtmsSearch = new System.Windows.Forms.Button();
         this.contextMenuCurrent = new System.Windows.Forms.ContextMenu();
         this.menuItemNearestBranches = new System.Windows.Forms.MenuItem();
         this.menuItemNearestAtms = new System.Windows.Forms.MenuItem();
         this.MainMap = new GMap.NET.WindowsForms.GMapControl();
         this.imageListBranchAndAtm = new System.Windows.Forms.ImageList();
         this.SuspendLayout();
         // 
         // mainMenu
         // 
         this.mainMenu.MenuItems.Add(this.pageMenuItem);
         this.mainMenu.MenuItems.Add(this.fileMenuItem);
         // 
         // pageMenuItem
         // 
         this.pageMenuItem.MenuItems.Add(this.clearMapMenuItem);
         this.pageMenuItem.MenuItems.Add(this.hideMenuItem);
         this.pageMenuItem.MenuItems.Add(this.exitMenuItem);
         this.pageMenuItem.Text = "صفحه";
         // 
         // clearMapMenuItem
         // 
         this.clearMapMenuItem.Text = "پاک کردن نقشه";
         this.clearMapMenuItem.Click += new System.EventHandler(this.clearMapMenuItem_Click);
         // 
         // hideMenuItem
         // 
         this.hideMenuItem.Text = "مخفی شو";
         this.hideMenuItem.Click += new System.EventHandler(this.hideMenuItem_Click);
         // 
         // exitMenuItem
         // 
         this.exitMenuItem.Text = "خروج";
         this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
         // 
         // fileMenuItem
         // 
         this.fileMenuItem.MenuItems.Add(this.mnuCurrentPos);
         this.fileMenuItem.MenuItems.Add(this.advancedSearchMenuItem);
         this.fileMenuItem.MenuItems.Add(this.positionsMenuItem);
         this.fileMenuItem.Text = "فایل";
         // 
         // mnuCurrentPos
         // 
         this.mnuCurrentPos.Text = "مکان فعلی";
         this.mnuCurrentPos.Click += new System.EventHandler(this.mnuCurrentPos_Click);
         // 
         // advancedSearchMenuItem
         // 
         this.advancedSearchMenuItem.MenuItems.Add(this.advancedBranchMenuItem);
         this.advancedSearchMenuItem.MenuItems.Add(this.advancedAtmMenuItem);
         this.advancedSearchMenuItem.Text = "جستجوی پیشرفته";
         // 
         // advancedBranchMenuItem
         // 
         this.advancedBranchMenuItem.Text = "جستجوی شعبه";
         this.advancedBranchMenuItem.Click += new System.EventHandler(this.advancedBranchMenuItem_Click);
         // 
         // advancedAtmMenuItem
         // 
         this.advancedAtmMenuItem.Text = "جستجوی خودپرداز";
         this.advancedAtmMenuItem.Click += new System.EventHandler(this.advancedAtmMenuItem_Click);
         // 
         // positionsMenuItem
         // 
         this.positionsMenuItem.MenuItems.Add(this.positionsBranchsMenuItem);
         this.positionsMenuItem.MenuItems.Add(this.positionsAtmsMenuItem);
         this.positionsMenuItem.Text = "نمایش موقعیت ها";
         // 
         // positionsBranchsMenuItem
         // 
         this.positionsBranchsMenuItem.Text = "نمایش شعبه ها";
         this.positionsBranchsMenuItem.Click += new System.EventHandler(this.positionsBranchsMenuItem_Click);
         // 
         // positionsAtmsMenuItem
         // 
         this.positionsAtmsMenuItem.Text = "نمایش خودپردازها";
         this.positionsAtmsMenuItem.Click += new System.EventHandler(this.positionsAtmsMenuItem_Click);
         // 
         // timerKeeperOfLife
         // 
         this.timerKeeperOfLife.Tick += new System.EventHandler(this.timerKeeperOfLife_Tick);
         // 
         // pictureBoxZoomOut
         // 
         this.pictureBoxZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         this.pictureBoxZoomOut.BackColor = System.Drawing.Color.Transparent;
         this.pictureBoxZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxZoomOut.Image")));
         this.pictureBoxZoomOut.Location = new System.Drawing.Point(105, 250);
         this.pictureBoxZoomOut.Name = "pictureBoxZoomOut";
         this.pictureBoxZoomOut.Size = new System.Drawing.Size(15, 15);
         this.pictureBoxZoomOut.Click += new System.EventHandler(this.pictureBoxZoomOut_Click);
         // 
         // pictureBoxZoomIn
         // 
         this.pictureBoxZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         this.pictureBoxZoomIn.BackColor = System.Drawing.Color.Transparent;
         this.pictureBoxZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxZoomIn.Image")));
         this.pictureBoxZoomIn.Location = new System.Drawing.Point(126, 250);
         this.pictureBoxZoomIn.Name = "pictureBoxZoomIn";
         this.pictureBoxZoomIn.Size = new System.Drawing.Size(15, 15);
         this.pictureBoxZoomIn.Click += new System.EventHandler(this.pictureBoxZoomIn_Click);
         // 
         // textBoxBranchesAndAtmsSearch
         // 
         this.textBoxBranchesAndAtmsSearch.Location = new System.Drawing.Point(8, 8);
         this.textBoxBranchesAndAtmsSearch.Name = "textBoxBranchesAndAtmsSearch";
         this.textBoxBranchesAndAtmsSearch.Size = new System.Drawing.Size(151, 21);
         this.textBoxBranchesAndAtmsSearch.TabIndex = 3;
         // 
         // buttonBranchesAndAtmsSearch
         // 
         this.buttonBranchesAndAtmsSearch.Location = new System.Drawing.Point(165, 8);
         this.buttonBranchesAndAtmsSearch.Name = "buttonBranchesAndAtmsSearch";
         this.buttonBranchesAndAtmsSearch.Size = new System.Drawing.Size(60, 21);
         this.buttonBranchesAndAtmsSearch.TabIndex = 4;
         this.buttonBranchesAndAtmsSearch.Text = "جستجو";
         this.buttonBranchesAndAtmsSearch.Click += new System.EventHandler(this.buttonBranchesAndAtmsSearch_Click);
         // 
         // contextMenuCurrent
         // 
         this.contextMenuCurrent.MenuItems.Add(this.menuItemNearestBranches);
         this.contextMenuCurrent.MenuItems.Add(this.menuItemNearestAtms);
         // 
         // menuItemNearestBranches
         // 
         this.menuItemNearestBranches.Text = "شعبه های نزدیک";
         this.menuItemNearestBranches.Click += new System.EventHandler(this.menuItemNearestBranches_Click);
         // 
         // menuItemNearestAtms
         // 
         this.menuItemNearestAtms.Text = "خودپردازهای نزدیک";
         this.menuItemNearestAtms.Click += new System.EventHandler(this.menuItemNearestAtms_Click);
         // 
         // MainMap
         // 
         this.MainMap.BackColor = System.Drawing.Color.White;
         this.MainMap.CanDragMap = true;
         this.MainMap.Dock = System.Windows.Forms.DockStyle.Fill;
         this.MainMap.Location = new System.Drawing.Point(0, 0);
         this.MainMap.MarkersEnabled = true;
         this.MainMap.MaxZoom = 18;
         this.MainMap.MinZoom = 10;
         this.MainMap.Name = "MainMap";
         this.MainMap.PolygonsEnabled = true;
         this.MainMap.RoutesEnabled = true;
         this.MainMap.ShowTileGridLines = false;
         this.MainMap.Size = new System.Drawing.Size(240, 268);
         this.MainMap.TabIndex = 0;
         this.MainMap.Zoom = 0;
         this.MainMap.OnOvrlayClick += new GMap.NET.WindowsForms.OverlayClick(this.MainMap_OnOvrlayClick);
         // 
         // imageListBranchAndAtm
         // 
         this.imageListBranchAndAtm.ImageSize = new System.Drawing.Size(16, 16);
         // 
         // MainForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.AutoScroll = true;
         this.Text = "به نقشه";
         this.ClientSize = new System.Drawing.Size(240, 268);
         this.ControlBox = false;
         this.Controls.Add(this.buttonBranchesAndAtmsSearch);
         this.Controls.Add(this.textBoxBranchesAndAtmsSearch);
         this.Controls.Add(this.pictureBoxZoomIn);
         this.Controls.Add(this.pictureBoxZoomOut);
         this.Controls.Add(this.MainMap);
         this.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
         this.KeyPreview = true;
         this.Menu = this.mainMenu;
         this.Name = "MainForm";
         this.Load += new System.EventHandler(this.MainForm_Load);
         this.Activated += new System.EventHandler(this.MainForm_Activated);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.MainMenu mainMenu;
      internal GMap.NET.WindowsForms.GMapControl MainMap;
      private System.Windows.Forms.MenuItem pageMenuItem;
      private System.Windows.Forms.MenuItem fileMenuItem;
      private System.Windows.Forms.Timer timerKeeperOfLife;
      private System.Windows.Forms.MenuItem hideMenuItem;
      private System.Windows.Forms.MenuItem exitMenuItem;
      private System.Windows.Forms.MenuItem mnuCurrentPos;
      private System.Windows.Forms.PictureBox pictureBoxZoomOut;
      private System.Windows.Forms.PictureBox pictureBoxZoomIn;
      private System.Windows.Forms.MenuItem clearMapMenuItem;
      private System.Windows.Forms.MenuItem advancedSearchMenuItem;
      private System.Windows.Forms.MenuItem positionsMenuItem;
      private System.Windows.Forms.MenuItem advancedBranchMenuItem;
      private System.Windows.Forms.MenuItem advancedAtmMenuItem;
      private System.Windows.Forms.MenuItem positionsBranchsMenuItem;
      private System.Windows.Forms.MenuItem positionsAtmsMenuItem;
      private System.Windows.Forms.TextBox textBoxBranchesAndAtmsSearch;
      private System.Windows.Forms.Button buttonBranchesAndAtmsSearch;
      private System.Windows.Forms.ContextMenu contextMenuCurrent;
      private System.Windows.Forms.ImageList imageListBranchAndAtm;
      private System.Windows.Forms.MenuItem menuItemNearestBranches;
      private System.Windows.Forms.MenuItem menuItemNearestAtms;
   }
}
