namespace Demo.WindowsMobile.Forms
{
    partial class FormAdvancedAtmsSearch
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
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.buttonAtmsSearch = new System.Windows.Forms.Button();
            this.textBoxAtmTerminal = new System.Windows.Forms.TextBox();
            this.labelAtmTerminal = new System.Windows.Forms.Label();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.textBoxAtmAddress = new System.Windows.Forms.TextBox();
            this.labelAtmAddress = new System.Windows.Forms.Label();
            this.textBoxAtmCode = new System.Windows.Forms.TextBox();
            this.labelAtmCode = new System.Windows.Forms.Label();
            this.textBoxAtmName = new System.Windows.Forms.TextBox();
            this.labelAtmName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemBack);
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "بازگشت";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // buttonAtmsSearch
            // 
            this.buttonAtmsSearch.Location = new System.Drawing.Point(57, 206);
            this.buttonAtmsSearch.Name = "buttonAtmsSearch";
            this.buttonAtmsSearch.Size = new System.Drawing.Size(129, 20);
            this.buttonAtmsSearch.TabIndex = 17;
            this.buttonAtmsSearch.Text = "جستجو";
            this.buttonAtmsSearch.Click += new System.EventHandler(this.buttonAtmsSearch_Click);
            // 
            // textBoxAtmTerminal
            // 
            this.textBoxAtmTerminal.Location = new System.Drawing.Point(0, 166);
            this.textBoxAtmTerminal.Name = "textBoxAtmTerminal";
            this.textBoxAtmTerminal.Size = new System.Drawing.Size(240, 21);
            this.textBoxAtmTerminal.TabIndex = 16;
            // 
            // labelAtmTerminal
            // 
            this.labelAtmTerminal.Location = new System.Drawing.Point(190, 143);
            this.labelAtmTerminal.Name = "labelAtmTerminal";
            this.labelAtmTerminal.Size = new System.Drawing.Size(50, 20);
            this.labelAtmTerminal.Text = "ترمینال:";
            this.labelAtmTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "بازگشت";
            // 
            // textBoxAtmAddress
            // 
            this.textBoxAtmAddress.Location = new System.Drawing.Point(0, 119);
            this.textBoxAtmAddress.Name = "textBoxAtmAddress";
            this.textBoxAtmAddress.Size = new System.Drawing.Size(240, 21);
            this.textBoxAtmAddress.TabIndex = 15;
            // 
            // labelAtmAddress
            // 
            this.labelAtmAddress.Location = new System.Drawing.Point(160, 96);
            this.labelAtmAddress.Name = "labelAtmAddress";
            this.labelAtmAddress.Size = new System.Drawing.Size(80, 20);
            this.labelAtmAddress.Text = "آدرس خودپراز:";
            this.labelAtmAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAtmCode
            // 
            this.textBoxAtmCode.Location = new System.Drawing.Point(0, 72);
            this.textBoxAtmCode.Name = "textBoxAtmCode";
            this.textBoxAtmCode.Size = new System.Drawing.Size(240, 21);
            this.textBoxAtmCode.TabIndex = 14;
            // 
            // labelAtmCode
            // 
            this.labelAtmCode.Location = new System.Drawing.Point(166, 49);
            this.labelAtmCode.Name = "labelAtmCode";
            this.labelAtmCode.Size = new System.Drawing.Size(74, 20);
            this.labelAtmCode.Text = "کد خودپرداز:";
            this.labelAtmCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAtmName
            // 
            this.textBoxAtmName.Location = new System.Drawing.Point(0, 25);
            this.textBoxAtmName.Name = "textBoxAtmName";
            this.textBoxAtmName.Size = new System.Drawing.Size(240, 21);
            this.textBoxAtmName.TabIndex = 13;
            // 
            // labelAtmName
            // 
            this.labelAtmName.Location = new System.Drawing.Point(166, 2);
            this.labelAtmName.Name = "labelAtmName";
            this.labelAtmName.Size = new System.Drawing.Size(74, 20);
            this.labelAtmName.Text = "نام خودپرداز:";
            this.labelAtmName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormAdvancedAtmsSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttonAtmsSearch);
            this.Controls.Add(this.textBoxAtmTerminal);
            this.Controls.Add(this.labelAtmTerminal);
            this.Controls.Add(this.textBoxAtmAddress);
            this.Controls.Add(this.labelAtmAddress);
            this.Controls.Add(this.textBoxAtmCode);
            this.Controls.Add(this.labelAtmCode);
            this.Controls.Add(this.textBoxAtmName);
            this.Controls.Add(this.labelAtmName);
            this.Menu = this.mainMenu;
            this.Name = "FormAdvancedAtmsSearch";
            this.Text = "جستجو خودپرداز";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.Button buttonAtmsSearch;
        private System.Windows.Forms.TextBox textBoxAtmTerminal;
        private System.Windows.Forms.Label labelAtmTerminal;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.TextBox textBoxAtmAddress;
        private System.Windows.Forms.Label labelAtmAddress;
        private System.Windows.Forms.TextBox textBoxAtmCode;
        private System.Windows.Forms.Label labelAtmCode;
        private System.Windows.Forms.TextBox textBoxAtmName;
        private System.Windows.Forms.Label labelAtmName;
    }
}
