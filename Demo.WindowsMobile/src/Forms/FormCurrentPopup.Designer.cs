namespace Demo.WindowsMobile.Forms
{
    partial class FormCurrentPopup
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
            this.buttonAtm = new System.Windows.Forms.Button();
            this.buttonBranch = new System.Windows.Forms.Button();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonAtm
            // 
            this.buttonAtm.Location = new System.Drawing.Point(23, 103);
            this.buttonAtm.Name = "buttonAtm";
            this.buttonAtm.Size = new System.Drawing.Size(61, 20);
            this.buttonAtm.TabIndex = 0;
            this.buttonAtm.Text = "خودپرداز";
            // 
            // buttonBranch
            // 
            this.buttonBranch.Location = new System.Drawing.Point(101, 103);
            this.buttonBranch.Name = "buttonBranch";
            this.buttonBranch.Size = new System.Drawing.Size(59, 20);
            this.buttonBranch.TabIndex = 1;
            this.buttonBranch.Text = "شعبه";
            this.buttonBranch.Click += new System.EventHandler(this.buttonBranch_Click);
            // 
            // labelCurrent
            // 
            this.labelCurrent.Location = new System.Drawing.Point(70, 80);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(55, 20);
            this.labelCurrent.Text = "نزدیکترین";
            // 
            // FormCurrentPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.buttonBranch);
            this.Controls.Add(this.buttonAtm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(10, 26);
            this.MinimizeBox = false;
            this.Name = "FormCurrentPopup";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonAtm;
        private System.Windows.Forms.Button buttonBranch;
        private System.Windows.Forms.Label labelCurrent;
    }
}
