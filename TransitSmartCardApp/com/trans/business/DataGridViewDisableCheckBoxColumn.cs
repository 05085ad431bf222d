/*
 * Checkbox column whose cells come from DataGridViewDisableCheckBoxCell, because the grid clones
 * CellTemplate for each new row.
 */
using System.Windows.Forms;
using TransitSmartCardApp.com.trans.business;

namespace TransitSmartCardApp.com.trans.business
{
    // 复选框列
    public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewDisableCheckBoxColumn()
        {
            this.CellTemplate = new DataGridViewDisableCheckBoxCell();
        }
    }
}
