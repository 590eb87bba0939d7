/*
 * Borderless panel with ATM and branch buttons. Its constructor shrinks the panel and centres it
 * using the working area's height minus its width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Demo.WindowsMobile.Forms
{
    public partial class FormCurrentPopup : Form
    {

        public FormCurrentPopup()
 		{
 			InitializeComponent();

            // Example: a 240x294 working area gives 54, so a 240x268 form gets Left = (0+27)/2 =
            // 13, Top = (26+27)/2 = 26 and size 213x241. A landscape area makes the value
            // negative, and the form grows instead.
            int heightAdjustmentButWillDependOnResolution = Screen.PrimaryScreen.WorkingArea.Height - Screen.PrimaryScreen.WorkingArea.Width;

            //Calculate new location of panel
            int Left = ((Screen.PrimaryScreen.WorkingArea.Width - this.Width + (heightAdjustmentButWillDependOnResolution / 2)) / 2);
            int Top = ((Screen.PrimaryScreen.WorkingArea.Height - this.Height + (heightAdjustmentButWillDependOnResolution / 2)) / 2);


            this.Location = new Point(Left, Top);
            this.Size = new Size(this.Width - heightAdjustmentButWillDependOnResolution / 2, this.Height - heightAdjustmentButWillDependOnResolution / 2);


        } 
        
        
        
        private void buttonBranch_Click(object sender, EventArgs e)
        {
        }


    } 
}
