/*
 * Places a form or control inside a panel as the panel's only child, using one of several layouts.
 * Each method first clears the panel, which removes whatever was shown before, then adds the new
 * item and shows it. Forms get TopLevel set to false, which WinForms requires before a form can be
 * added to another control's Controls collection.
 */
using System.Windows.Forms;

namespace TransitSmartCardApp.com.framework.util
{
    public class PanelUtil
    {

        public static void addFrm2PanelCenter(Panel panel, Form addFrm) {
            // Clear only removes the previous children; it does not dispose them.
            panel.Controls.Clear();
            addFrm.TopLevel = false;
            addFrm.FormBorderStyle = FormBorderStyle.None;
            addFrm.Dock = DockStyle.None;
            panel.Controls.Add(addFrm);
            // Centers the form inside the panel, e.g. a 300-wide form in a 500-wide panel gets
            // Left = 100.
            addFrm.Top = (panel.Height - addFrm.Height) / 2;
            addFrm.Left = (panel.Width - addFrm.Width) / 2;
            addFrm.Show();
        }

        public static void addFrm2Panel(Panel panel, Form addFrm)
        {
            panel.Controls.Clear();
            addFrm.TopLevel = false;
            addFrm.FormBorderStyle = FormBorderStyle.None;
            addFrm.Dock = DockStyle.None;
            panel.Controls.Add(addFrm);          
            addFrm.Show();
        }
        public static void clear(Panel panel)
        {
            panel.Controls.Clear();
        }

        /// <summary>
        /// Unlike the other form methods, this one leaves the form's border and Dock as they are.
        /// The form sits flush with the panel's bottom edge and is centered across.
        /// </summary>
        public static void addFrm2PanelWithDockCenter(Panel panel, Form addFrm) {
            panel.Controls.Clear();
            addFrm.TopLevel = false;
            panel.Controls.Add(addFrm);
            // E.g. a panel 400 high and a form 250 high give Top = 150, so the form's bottom meets
            // the panel's bottom.
            addFrm.Top = panel.Height - addFrm.Height;
            addFrm.Left = (panel.Width - addFrm.Width) / 2;
            addFrm.Show();
        }

        public static void addControl2PanelCenter(Panel panel, Control addCtrl)
        {
            panel.Controls.Clear();
            addCtrl.Dock = DockStyle.None;
            panel.Controls.Add(addCtrl);
            addCtrl.Top = (panel.Height - addCtrl.Height) / 2;
            addCtrl.Left = (panel.Width - addCtrl.Width) / 2;        
            addCtrl.Show();
        }

        public static void addFrm2PanelFill(Panel panel, Form addFrm)
        {
            panel.Controls.Clear();
            addFrm.TopLevel = false;
            addFrm.FormBorderStyle = FormBorderStyle.None;
            addFrm.Dock = DockStyle.None;
            panel.Controls.Add(addFrm);
            // The panel is resized to the form's size, instead of the form being moved inside the
            // panel.
            panel.Width = addFrm.Width;
            panel.Height = addFrm.Height;     
            addFrm.Show();
        }
    }
}
