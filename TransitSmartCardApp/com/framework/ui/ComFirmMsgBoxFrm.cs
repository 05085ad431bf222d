using System;
using System.Windows.Forms;

namespace TransitSmartCardApp.com.framework.ui
{
    /// <summary>
    /// Asks for confirmation: button1 closes the dialog with DialogResult.OK, button2 with
    /// DialogResult.Cancel.
    /// </summary>
    public class ComFirmMsgBoxFrm : MsgBoxFrm
    {
        public Button button2;

        public ComFirmMsgBoxFrm(String text) : base(text)
        {
            this.button1.Left = 60;
            this.button2 = this.addButton("取消", DialogResult.Cancel, 160);
            this.CancelButton = this.button2;
        }
    }
}
