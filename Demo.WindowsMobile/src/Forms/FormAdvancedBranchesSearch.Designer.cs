namespace Demo.WindowsMobile.Forms
{
    partial class FormAdvancedBranchesSearch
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
            this.labelBranchName = new System.Windows.Forms.Label();
            this.textBoxBranchName = new System.Windows.Forms.TextBox();
            this.labelBranchCode = new System.Windows.Forms.Label();
            this.textBoxBranchCode = new System.Windows.Forms.TextBox();
            this.labelBranchAddress = new System.Windows.Forms.Label();
            this.textBoxBranchAddress = new System.Windows.Forms.TextBox();
            this.labelBranchTel = new System.Windows.Forms.Label();
            this.textBoxBranchTel = new System.Windows.Forms.TextBox();
            this.buttonBranchesSearch = new System.Windows.Forms.Button();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.mainMenuBranches = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // labelBranchName
            // 
            this.labelBranchName.Location = new System.Drawing.Point(181, 0);
            this.labelBranchName.Name = "labelBranchName";
            this.labelBranchName.Size = new System.Drawing.Size(59, 20);
            this.labelBranchName.Text = "نام شعبه:";
            this.labelBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBranchName
            // 
            this.textBoxBranchName.Location = new System.Drawing.Point(0, 23);
            this.textBoxBranchName.Name = "textBoxBranchName";
            this.textBoxBranchName.Size = new System.Drawing.Size(240, 21);
            this.textBoxBranchName.TabIndex = 1;
            // 
            // labelBranchCode
            // 
            this.labelBranchCode.Location = new System.Drawing.Point(181, 47);
            this.labelBranchCode.Name = "labelBranchCode";
            this.labelBranchCode.Size = new System.Drawing.Size(59, 20);
            this.labelBranchCode.Text = "کد شعبه:";
            this.labelBranchCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBranchCode
            // 
            this.textBoxBranchCode.Location = new System.Drawing.Point(0, 70);
            this.textBoxBranchCode.Name = "textBoxBranchCode";
            this.textBoxBranchCode.Size = new System.Drawing.Size(240, 21);
            this.textBoxBranchCode.TabIndex = 3;
            // 
            // labelBranchAddress
            // 
            this.labelBranchAddress.Location = new System.Drawing.Point(166, 94);
            this.labelBranchAddress.Name = "labelBranchAddress";
            this.labelBranchAddress.Size = new System.Drawing.Size(74, 20);
            this.labelBranchAddress.Text = "آدرس شعبه:";
            this.labelBranchAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBranchAddress
            // 
            this.textBoxBranchAddress.Location = new System.Drawing.Point(0, 117);
            this.textBoxBranchAddress.Name = "textBoxBranchAddress";
            this.textBoxBranchAddress.Size = new System.Drawing.Size(240, 21);
            this.textBoxBranchAddress.TabIndex = 5;
            // 
            // labelBranchTel
            // 
            this.labelBranchTel.Location = new System.Drawing.Point(166, 141);
            this.labelBranchTel.Name = "labelBranchTel";
            this.labelBranchTel.Size = new System.Drawing.Size(74, 20);
            this.labelBranchTel.Text = "تلفن شعبه:";
            this.labelBranchTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBranchTel
            // 
            this.textBoxBranchTel.Location = new System.Drawing.Point(0, 164);
            this.textBoxBranchTel.Name = "textBoxBranchTel";
            this.textBoxBranchTel.Size = new System.Drawing.Size(240, 21);
            this.textBoxBranchTel.TabIndex = 7;
            // 
            // buttonBranchesSearch
            // 
            this.buttonBranchesSearch.Location = new System.Drawing.Point(57, 204);
            this.buttonBranchesSearch.Name = "buttonBranchesSearch";
            this.buttonBranchesSearch.Size = new System.Drawing.Size(129, 20);
            this.buttonBranchesSearch.TabIndex = 8;
            this.buttonBranchesSearch.Text = "جستجو";
            this.buttonBranchesSearch.Click += new System.EventHandler(this.buttonBranchesSearch_Click);
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "بازگشت";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // mainMenuBranches
            // 
            this.mainMenuBranches.MenuItems.Add(this.menuItemBack);
            // 
            // FormAdvancedBranchesSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttonBranchesSearch);
            this.Controls.Add(this.textBoxBranchTel);
            this.Controls.Add(this.labelBranchTel);
            this.Controls.Add(this.textBoxBranchAddress);
            this.Controls.Add(this.labelBranchAddress);
            this.Controls.Add(this.textBoxBranchCode);
            this.Controls.Add(this.labelBranchCode);
            this.Controls.Add(this.textBoxBranchName);
            this.Controls.Add(this.labelBranchName);
            this.Menu = this.mainMenuBranches;
            this.Name = "FormAdvancedBranchesSearch";
            this.Text = "جستجو شعبه";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelBranchName;
        private System.Windows.Forms.TextBox textBoxBranchName;
        private System.Windows.Forms.Label labelBranchCode;
        private System.Windows.Forms.TextBox textBoxBranchCode;
        private System.Windows.Forms.Label labelBranchAddress;
        private System.Windows.Forms.TextBox textBoxBranchAddress;
        private System.Windows.Forms.Label labelBranchTel;
        private System.Windows.Forms.TextBox textBoxBranchTel;
        private System.Windows.Forms.Button buttonBranchesSearch;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.MainMenu mainMenuBranches;
    }
}
