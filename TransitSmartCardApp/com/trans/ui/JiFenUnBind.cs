/*
 * Lists the cards bound to the account and lets the user unlink one. On load, a thread-pool worker
 * gets an HTML page from queryBindCard; readHtml collects its header and cell text into titleList
 * and dataList, and readPage folds the flat cell list into a DataTable that is bound to the grid
 * on the UI thread. Clicking a row's check cell selects that row only and copies a key, parsed
 * from the hidden last column, into the invisible label1; button2 is enabled only while a row is
 * selected. Unlinking sends that key to unBindCard on a worker, shows the reply and reloads the
 * list through the load handler.
 */
using HtmlAgilityPack;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using TransitSmartCardApp.com.framework.ui;
using TransitSmartCardApp.com.framework.util;
using TransitSmartCardApp.com.trans.business;
using TransitSmartCardApp.Properties;
using SolbeNor;
using System.Drawing;

namespace TransitSmartCardApp.com.trans.ui
{
    public class JiFenUnBind : UnMaxMinResizeForm
    {
        /// <summary>
        /// Both the list query and the unlink request go through this instance, and both are called
        /// from thread-pool threads.
        /// </summary>
        private EVVOTOOper sptr = EVVOTOOperUtil.getInstance();
        /// <summary>
        /// Header texts in page order; readPage replaces this list and dataList before each parse,
        /// so a reload never appends to old data.
        /// </summary>
        private ArrayList titleList = new ArrayList();
        /// <summary>
        /// Cell values in document order, row after row, with no row boundaries of their own.
        /// </summary>
        private ArrayList dataList = new ArrayList();
        private IContainer components;
        private DataGridView dataGridView1;
        private Button button1;
        private Button button2;
        private Label label1;
        private DataGridViewTextBoxColumn index;
        private DataGridViewDisableCheckBoxColumn radioBox;

        public JiFenUnBind()
        {
            InitializeComponent();
            // Starts gray and disabled because no card is selected yet.
            this.button2.BackColor = System.Drawing.ColorTranslator.FromHtml(Resources.gray_text);
            this.button2.Enabled = false;
        }

        private void readHtml()
        {
            string html = this.sptr.queryBindCard();
            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
            htmlDocument.LoadHtml(html);
            HtmlNode documentNode = htmlDocument.DocumentNode;
            HtmlNodeCollection headerNodes = documentNode.SelectNodes("//th");
            HtmlNodeCollection cellNodes = documentNode.SelectNodes("//td");
            // A cell spanning five columns is treated as a single message in place of card rows.
            HtmlNode messageNode = documentNode.SelectSingleNode("//td[@colspan='5']");
            if (headerNodes != null)
            {
                foreach (HtmlNode headerNode in headerNodes)
                {
                    this.titleList.Add(headerNode.InnerText);
                }
            }
            if (messageNode != null)
            {
                this.dataList.Add(messageNode.InnerText);
            }
            else
            {
                if (cellNodes == null)
                    return;
                foreach (HtmlNode cellNode in cellNodes)
                {
                    string innerText = cellNode.InnerText;
                    // A cell with blank text keeps its inner HTML, so markup in cells such as the
                    // last column, later searched for "unbindCard", is not lost.
                    if ("".Equals(innerText.Trim()))
                    {
                        this.dataList.Add(cellNode.InnerHtml);
                    }
                    else
                        this.dataList.Add(innerText);
                }
            }
        }

        public void readPage()
        {
            this.titleList = new ArrayList();
            this.dataList = new ArrayList();
            this.readHtml();
            int columnCount = this.titleList.Count;
            // With no headers nothing is bound and the grid keeps its previous data source.
            if (columnCount == 0)
                return;
            DataTable dataTable = new DataTable();
            for (int column = 0; column < columnCount; ++column)
                dataTable.Columns.Add(new DataColumn(this.titleList[column].ToString()));
            int cellCount = this.dataList.Count;
            // Exactly one cell is the message case: it is shown, and the table is bound with
            // columns but no rows.
            if (cellCount == 1)
                this.BeginInvoke((MethodInvoker)(() => this.showMsg(this.dataList[0].ToString())));
            else
            {
                // Integer division drops trailing cells that do not fill a row; with 4 headers and
                // 10 cells, 2 rows are built and cells 8 and 9 are ignored. Row 1, column 2 reads
                // dataList[1*4+2], which is dataList[6].
                int rowCount = cellCount / columnCount;
                for (int row = 0; row < rowCount; ++row)
                {
                    object[] values = new object[columnCount];
                    for (int column = 0; column < columnCount; ++column)
                        values[column] = this.dataList[row * columnCount + column];
                    dataTable.Rows.Add(values);
                }
                this.BeginInvoke((MethodInvoker)(() => this.showMsg("请选择卡片再操作")));
            }
            // readPage runs on a worker thread, so binding is posted to the UI thread; these posts
            // run in order before the load handler's follow-up.
            this.BeginInvoke((MethodInvoker)(() => this.dataGridView1.DataSource = dataTable));
        }

        private void JiFenUnBindFrm_Load(object sender, EventArgs e)
        {
            // Posted rather than called so the modal ShowDialog does not block this handler before
            // the worker is queued.
            this.BeginInvoke((MethodInvoker)(() => LoadingUtil.getLoading(this, "加载中...").ShowDialog()));
            ThreadPool.QueueUserWorkItem(i =>
            {
                try
                {
                    this.readPage();
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        LoadingUtil.dismiss(DialogResult.OK);
                        // Hides the last column, whose raw text is still read when a row is
                        // clicked.
                        this.dataGridView1.Columns[this.dataGridView1.ColumnCount - 1].Visible = false;
                    }));
                }
                catch (Exception)
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        LoadingUtil.dismiss();
                        this.showMsg("网络连接失败");
                    }));
                }
            });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row has index -1; only data rows in a check-box column are handled.
            if (e.RowIndex < 0 || !(this.dataGridView1.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                return;
            DataGridViewDisableCheckBoxCell cell = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewDisableCheckBoxCell;
            // A cell that has never been set counts as not selected.
            if (cell.Value == null)
                cell.Value = SelectedStatus.NoSelected;
            if (!cell.Enabled)
                return;
            if ((SelectedStatus)cell.Value == SelectedStatus.NoSelected)
            {
                cell.Value = SelectedStatus.Selected;
                this.SetRadioButtonValue(cell);
                // The marker plus one following character is skipped, then text up to the first
                // comma is kept with quotes removed; "unbindCard('…" style text such as
                // unbindCard("123","x") yields 123. Without the marker the whole value is split on
                // commas.
                string str = this.dataGridView1.CurrentRow.Cells[this.dataGridView1.ColumnCount - 1].Value.ToString();
                int markerIndex = str.IndexOf("unbindCard");
                if (markerIndex > -1)
                    str = str.Substring(markerIndex + 11);
                this.label1.Text = str.Split(',')[0].Replace("\"", "");
                this.button2.BackColor = System.Drawing.Color.Red;
                this.button2.Enabled = true;
            }
            else
            {
                // Deselecting leaves label1 unchanged, but the disabled button keeps it from being
                // used.
                cell.Value = SelectedStatus.NoSelected;
                this.button2.BackColor = System.Drawing.ColorTranslator.FromHtml(Resources.gray_text);
                this.button2.Enabled = false;
            }
        }

        /// <summary>
        /// Called after the clicked cell became Selected, so the opposite value, NoSelected, is
        /// written to every other row, giving single-choice behaviour.
        /// </summary>
        private void SetRadioButtonValue(DataGridViewDisableCheckBoxCell cell)
        {
            SelectedStatus selectedStatus = (SelectedStatus)cell.Value;
            if (selectedStatus == SelectedStatus.Selected)
                selectedStatus = SelectedStatus.NoSelected;
            else
                selectedStatus = SelectedStatus.Selected;
            for (int row = 0; row < this.dataGridView1.Rows.Count; ++row)
            {
                DataGridViewDisableCheckBoxCell boxCell = this.dataGridView1.Rows[row].Cells["radiobox"] as DataGridViewDisableCheckBoxCell;
                if (!boxCell.Equals(cell))
                    boxCell.Value = selectedStatus;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user answers Yes.
            if (System.Windows.Forms.MessageBox.Show("确定解绑吗？", "交通卡解绑", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            this.BeginInvoke((MethodInvoker)(() => LoadingUtil.getLoading(this, "请稍后...").ShowDialog()));
            ThreadPool.QueueUserWorkItem(i =>
            {
                try
                {
                    // Sends the key copied into label1 when the row was selected.
                    string str = this.sptr.unBindCard(this.label1.Text);
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        LoadingUtil.dismiss();
                        this.showMsg(str);
                        // Reloads the list after unlinking so the table shows the cards still
                        // bound; the reloaded list has no card selected, so the button goes back
                        // to gray and disabled.
                        this.button2.BackColor = System.Drawing.ColorTranslator.FromHtml(Resources.gray_text);
                        this.button2.Enabled = false;
                        this.JiFenUnBindFrm_Load(sender, e);
                    }));
                }
                catch (Exception)
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        LoadingUtil.dismiss();
                        this.showMsg("网络连接失败");
                    }));
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a read-only grid with a hidden index column and a three-state
        /// check column bound to "Selected" using SelectedStatus values, the close and unlink
        /// buttons, and the hidden label that holds the selected key.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.index = new DataGridViewTextBoxColumn();
            this.radioBox = new DataGridViewDisableCheckBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1 = new Label();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = SystemColors.Window;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(142, 190, 224);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle1.ForeColor = SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(103, 184, 227);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(this.index, this.radioBox);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.FromArgb(142, 190, 224);
            this.dataGridView1.Location = new Point(34, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new Size(529, 221);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.index.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.index.HeaderText = "Index";
            this.index.Name = "index";
            this.index.ReadOnly = true;
            this.index.Visible = false;
            this.radioBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.radioBox.DataPropertyName = "Selected";
            this.radioBox.FalseValue = SelectedStatus.NoSelected;
            this.radioBox.HeaderText = "";
            this.radioBox.IndeterminateValue = SelectedStatus.Indeterminate;
            this.radioBox.Name = "radioBox";
            this.radioBox.ReadOnly = true;
            this.radioBox.ThreeState = true;
            this.radioBox.TrueValue = SelectedStatus.Selected;
            this.radioBox.Width = 5;
            this.button1.BackColor = Color.Red;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(483, 251);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 35);
            this.button1.TabIndex = 1;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.BackColor = Color.Red;
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(369, 251);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 35);
            this.button2.TabIndex = 2;
            this.button2.Text = "解绑";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(389, 251);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 3;
            this.label1.Visible = false;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(616, 297);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "JiFenUnBind";
            this.Text = "卡解绑";
            this.Load += new EventHandler(this.JiFenUnBindFrm_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
