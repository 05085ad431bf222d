using System.Windows.Forms;

namespace TransitSmartCardApp.com.trans.business
{
    /// <summary>
    /// Check box cell that can be disabled; a disabled cell ignores clicks. Enabled is kept when
    /// the column's template is cloned.
    /// </summary>
    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        private bool enabled = true;

        public bool Enabled { get => enabled; set => enabled = value; }

        public override object Clone()
        {
            DataGridViewDisableCheckBoxCell cell = (DataGridViewDisableCheckBoxCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }
    }
}
