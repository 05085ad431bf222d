using System;
using System.Windows.Forms;
using TransitSmartCardApp.com.framework.util;

namespace TransitSmartCardApp.com.framework.ui
{
    /// <summary>
    /// Base form of the screens and dialogs: it can't be maximized, minimized or resized.
    /// </summary>
    public class UnMaxMinResizeForm : Form
    {
        public UnMaxMinResizeForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public void showMsg(String text)
        {
            MsgBoxUtil.showMsgBox(this, text);
        }
    }
}
