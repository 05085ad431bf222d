/*
 * Keeps one Loading form in a static field so any code can show a wait dialog and later close it,
 * change its text or set its dialog result without holding a reference. getLoading must run first,
 * because dismiss and updateInfo do nothing until a form exists. A later getLoading replaces the
 * stored form. An optional result object outlives the close and is read back through getObjResult.
 */
using System;
using TransitSmartCardApp.com.trans.ui;
using System.Windows.Forms;

namespace TransitSmartCardApp.com.framework.util
{
    public class LoadingUtil
    {
        /// <summary>
        /// The most recently created loading form; it is never set back to null, so later calls
        /// still act on it after it closes.
        /// </summary>
        private static Loading loadingFrm = null;

        private static Object objReslt;

        public static void dismiss()
        {
            if (loadingFrm == null)
            {
                return;
            }
            loadingFrm.Close();
        }

        public static void dismiss(DialogResult result)
        {
            if (loadingFrm == null)
            {
                return;
            }
            // Setting DialogResult before Close lets the code that called ShowDialog read it as
            // the return value.
            loadingFrm.DialogResult = result;
            loadingFrm.Close();
        }

        public static void dismiss(DialogResult dlgResult, Object objResult)
        {
            // Stored before closing, so the value is already in place when the caller's ShowDialog
            // returns.
            objReslt = objResult;

            dismiss(dlgResult);
        }

        public static Object getObjResult() {
            return objReslt;
        }

        public static void setDialogResult(DialogResult result)
        {
            loadingFrm.DialogResult = result;
        }

        public static void updateInfo(String text)
        {
            if (loadingFrm != null)
            {
                loadingFrm.label1.Text = text;
            }
        }

        public static  Loading getLoading(Form frm, String text)
        {
            loadingFrm = new Loading(text);
            loadingFrm.Width = frm.Width;
            loadingFrm.Height = frm.Height;
            // The size was just copied from frm, so both offsets come out as zero, e.g. (600 -
            // 600) / 2 = 0.
            loadingFrm.Top = (frm.Height - loadingFrm.Height) / 2;
            loadingFrm.Left = (frm.Width - loadingFrm.Width) / 2;
            loadingFrm.StartPosition = FormStartPosition.CenterParent;
            return loadingFrm;
        }
    }
}
