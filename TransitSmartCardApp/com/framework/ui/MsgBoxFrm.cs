/*
 * Builds the message dialog in code: a centred label above one OK button made by addButton, which
 * subclasses call again to add more buttons. A button with a DialogResult closes the modal dialog
 * with that value, so the caller reads the choice from ShowDialog or from the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TransitSmartCardApp.com.framework.ui
{
    /// <summary>
    /// Shows a message and one button, which closes the dialog with DialogResult.OK.
    /// </summary>
    public class MsgBoxFrm : UnMaxMinResizeForm
    {
        public Label label1;
        public Button button1;

        public MsgBoxFrm(String text)
        {
            this.label1 = new Label();
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(276, 70);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Text = text;
            this.button1 = this.addButton("确定", DialogResult.OK, 110);
            this.AcceptButton = this.button1;
            this.ClientSize = new Size(300, 135);
            this.Controls.Add(this.label1);
            this.ShowInTaskbar = false;
            this.Text = "提示";
        }

        protected Button addButton(String text, DialogResult result, int left)
        {
            Button button = new Button();
            button.BackColor = Color.Red;
            button.ForeColor = Color.White;
            // The label spans y 12 to 82, so buttons start at 90, and 90 plus the button height of
            // 35 gives 125, inside the client height of 135.
            button.Location = new Point(left, 90);
            button.Size = new Size(80, 35);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.DialogResult = result;
            this.Controls.Add(button);
            return button;
        }
    }
}
