using System;
using System.Drawing;
using System.Windows.Forms;

namespace TransitSmartCardApp.com.trans.ui
{
    /// <summary>
    /// Borderless dialog that shows a waiting text while a request runs; LoadingUtil opens,
    /// updates and closes it.
    /// </summary>
    public class Loading : Form
    {
        public Label label1;

        public Loading(String text)
        {
            this.label1 = new Label();
            this.label1.Dock = DockStyle.Fill;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Text = text;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
        }
    }
}
