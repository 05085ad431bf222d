/*
 * Shows modal message and confirm boxes over a given form. Each box is placed half the size
 * difference in from the owner's top-left corner, and the method blocks in ShowDialog until the
 * user closes it. Each method returns the closed form so the caller can read its DialogResult. The
 * plain message box is also kept in a static field; the confirm boxes are not.
 */
using System;
using System.Windows.Forms;
using TransitSmartCardApp.com.framework.ui;

namespace TransitSmartCardApp.com.framework.util
{
    public class MsgBoxUtil
    {
        private static MsgBoxFrm msgFrm = null;

        public static MsgBoxFrm showMsgBox(Form frm, String text)
        {
            msgFrm = new MsgBoxFrm(text);         
            // E.g. an owner 400 high and a box 200 high give Top = 100; a box taller than its
            // owner gets a negative offset.
            msgFrm.Top = (frm.Height - msgFrm.Height) / 2;
            msgFrm.Left = (frm.Width - msgFrm.Width) / 2;
            msgFrm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog returns only after the box closes, so the form returned is already
            // dismissed.
            msgFrm.ShowDialog(frm);
            return msgFrm;
        }

        public static ComFirmMsgBoxFrm showComFirmMsgBox(Form frm, String text)
        {
            ComFirmMsgBoxFrm comFirmMsgFrm = new ComFirmMsgBoxFrm(text);        
            comFirmMsgFrm.Top = (frm.Height - comFirmMsgFrm.Height) / 2;
            comFirmMsgFrm.Left = (frm.Width - comFirmMsgFrm.Width) / 2;
            comFirmMsgFrm.StartPosition = FormStartPosition.CenterParent;        
            comFirmMsgFrm.ShowDialog(frm);
            return comFirmMsgFrm;
        }

        public static ComFirmMsgBoxFrm showComFirmMsgBox(Form frm, String text, String ok, String cancel)
        {
            ComFirmMsgBoxFrm comFirmMsgFrm = new ComFirmMsgBoxFrm(text);
            comFirmMsgFrm.Top = (frm.Height - comFirmMsgFrm.Height) / 2;
            comFirmMsgFrm.Left = (frm.Width - comFirmMsgFrm.Width) / 2;
            comFirmMsgFrm.StartPosition = FormStartPosition.CenterParent;
            // Replaces the captions of the two buttons with the caller's text after construction
            // and before the box is shown.
            comFirmMsgFrm.button1.Text = ok;
            comFirmMsgFrm.button2.Text = cancel;
            comFirmMsgFrm.ShowDialog(frm);
            return comFirmMsgFrm;
        }
    }
}
