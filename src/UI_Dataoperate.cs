/*
 * A dialog for listing, adding and deleting the entries of a Dataoperate module's dataoplist, and
 * for running the module. On load it takes the module from ModuleObjBase, subscribes to the static
 * Changestr event and fills the grid. Each add or delete changes the list and then calls
 * LoadVariable, which rebuilds every grid row from the list. Grid clicks store a 1-based
 * Selectindex on the module, which the delete button and the per-entry settings dialog read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Kintai.VisionCore;
namespace ZenviNo
{
    public class UI_Dataoperate : UI_Base
    {

   
        /// <summary>
        /// Set by every constructor call, so Instance returns the most recently constructed dialog,
        /// even after it has closed.
        /// </summary>
        static private UI_Dataoperate m_instance;



        private Dataoperate dataoperate;

        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        public DataGridView dgv_Value;
        private Panel panel6;
        internal Button button8;
        internal Button button5;
        internal Button button7;
        internal Button button6;
        internal Button button4;
        internal Button button3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn Updata;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        internal Button button9;
        private DataTable tmpTable = new DataTable();
        private System.ComponentModel.IContainer components = null;
        public UI_Dataoperate()
        {
            m_instance = this;
            this.InitializeComponent();
        }
        public static UI_Dataoperate Instance
        {
            get { return m_instance; }
        }

        private void UI_Dataoperate_Load(object sender, EventArgs e)
        {
            // The module must be assigned to ModuleObjBase before the form loads; anything other
            // than a Dataoperate throws here.
            dataoperate = (Dataoperate)ModuleObjBase;
            tmpTable.Columns.Add("DataType", Type.GetType("System.String"));
            tmpTable.Columns.Add("Dataname", Type.GetType("System.String"));
            tmpTable.Columns.Add("Dataoperate", Type.GetType("System.String"));
            tmpTable.Columns.Add("DataValue", Type.GetType("System.String"));
            tmpTable.Columns.Add("DataStr", Type.GetType("System.String"));
            // Static event, so any raiser of Changestr reloads this grid until the dialog closes.
            Dataoperate.Changestr += changestr;
            // The static event holds a reference to this form, so without this removal a closed
            // dialog would go on reloading its grid.
            FormClosed += delegate { Dataoperate.Changestr -= changestr; };
            LoadVariable();
        }
        internal void changestr()
        {
            LoadVariable();
        }
        public void LoadVariable()
        {
            try
            {
                // Clearing before refilling keeps grid row i matched to list entry i, which the
                // Selectindex - 1 mapping depends on.
                dgv_Value.Rows.Clear();

                // A null list becomes empty here, so the add buttons can call Add on it after
                // load.
                if (dataoperate.dataoplist == null) dataoperate.dataoplist = new List<Dataoplist>();

                for (int i = 0; i < dataoperate.dataoplist.Count; i++)
                {
                    int row = dgv_Value.Rows.Add();
                    dgv_Value.Rows[row].Cells[0].Value = dataoperate.dataoplist[i].DataType;
                    dgv_Value.Rows[row].Cells[1].Value = dataoperate.dataoplist[i].Dataname;
                    dgv_Value.Rows[row].Cells[2].Value = dataoperate.dataoplist[i].Dataoperate;
                    dgv_Value.Rows[row].Cells[3].Value = dataoperate.dataoplist[i].Datavalue;
                    dgv_Value.Rows[row].Cells[4].Value = dataoperate.dataoplist[i].Datascr;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, which can leave the grid only partly filled.
                Log.SaveError(ex);
            }
        }
        private void button5_Click(object sender, EventArgs e)
        {
            // The four add handlers differ only in the type string, which is passed both as the
            // entry type and to GetNewName.
            Dataoplist tmp = new Dataoplist("Int", dataoperate.GetNewName("Int"));
            dataoperate.dataoplist.Add(tmp);
            LoadVariable();
        }

        private void dgv_Value_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Selectindex is 1-based: double-clicking the third row (RowIndex 2) stores 3.
                dataoperate.Selectindex = e.RowIndex + 1;
                // The variable's settings screen; its edits are in the steps saved below.
                new UI_Dataset { ModuleObjBase = dataoperate }.ShowDialog();
            }
            // These steps also run for a header double-click (RowIndex -1), where no settings
            // dialog opens; the job is found by the text of the node selected in the tool tree.
            Project.loadProject = false;
            Cthread.FindJobByName(UI_Tool.M_instance.jobView.SelectedNode.Text).Serialtoollist("变量定义");
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Dataoplist tmp = new Dataoplist("Double", dataoperate.GetNewName("Double"));
            dataoperate.dataoplist.Add(tmp);
            LoadVariable();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            Dataoplist tmp = new Dataoplist("String", dataoperate.GetNewName("String"));
            dataoperate.dataoplist.Add(tmp);
            LoadVariable();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Dataoplist tmp = new Dataoplist("Bool", dataoperate.GetNewName("Bool"));
            dataoperate.dataoplist.Add(tmp);
            LoadVariable();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            dataoperate.ExeModule();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgv_Value_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Header clicks are ignored above, so the stored index is always at least 1 here.
            dataoperate.Selectindex = e.RowIndex + 1;
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Zero or -1 means nothing is selected. With three entries and Selectindex 2, entry 1
            // is removed, the grid reloads with two rows and Selectindex becomes 1.
            if (dataoperate.Selectindex <= 0) 
                return;
            dataoperate.dataoplist.RemoveAt(dataoperate.Selectindex - 1);
            LoadVariable();
            if (dataoperate.dataoplist.Count > 0)
                dataoperate.Selectindex = 1;
            else
                dataoperate.Selectindex = -1;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 797x560 layout; the grid's column order matches the Cells[0] to
        /// Cells[4] writes in LoadVariable, and only the result and description columns are
        /// editable.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI_Dataoperate));
            panel2 = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel3 = new Panel();
            dgv_Value = new DataGridView();
            panel4 = new Panel();
            button8 = new Button();
            button5 = new Button();
            button7 = new Button();
            button6 = new Button();
            panel5 = new Panel();
            button4 = new Button();
            button3 = new Button();
            panel6 = new Panel();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            Value = new DataGridViewTextBoxColumn();
            Updata = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            button9 = new Button();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)dgv_Value).BeginInit();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            SuspendLayout();
            // 
            // lbl_title
            // 
            
            lbl_title.Size = new Size(56, 17);
            lbl_title.Text = "数据运算";
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.Controls.Add(tableLayoutPanel1);
            panel2.Location = new Point(3, 26);
            panel2.Name = "panel2";
            panel2.Size = new Size(791, 531);
            panel2.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(panel5, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 88.32391F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.67608F));
            tableLayoutPanel1.Size = new Size(791, 531);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 83.3121F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.6879F));
            tableLayoutPanel2.Controls.Add(panel3, 0, 0);
            tableLayoutPanel2.Controls.Add(panel4, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 463F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 463F));
            tableLayoutPanel2.Size = new Size(785, 463);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.Controls.Add(dgv_Value);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(3, 3);
            panel3.Name = "panel3";
            panel3.Size = new Size(648, 457);
            panel3.TabIndex = 0;
            // 
            // dgv_Value
            // 
            dgv_Value.AllowUserToAddRows = false;
            dgv_Value.AllowUserToDeleteRows = false;
            dgv_Value.AllowUserToResizeColumns = false;
            dgv_Value.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv_Value.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgv_Value.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgv_Value.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgv_Value.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_Value.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn1, Value, Updata, dataGridViewTextBoxColumn3 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgv_Value.DefaultCellStyle = dataGridViewCellStyle3;
            dgv_Value.Dock = DockStyle.Fill;
            dgv_Value.Location = new Point(0, 0);
            dgv_Value.MultiSelect = false;
            dgv_Value.Name = "dgv_Value";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgv_Value.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgv_Value.RowHeadersVisible = false;
            dgv_Value.RowHeadersWidth = 11;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgv_Value.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgv_Value.RowTemplate.Height = 23;
            dgv_Value.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Value.Size = new Size(648, 457);
            dgv_Value.TabIndex = 15;
            dgv_Value.CellClick += dgv_Value_CellClick;
            dgv_Value.CellDoubleClick += dgv_Value_CellDoubleClick;
            // 
            // panel4
            // 
            panel4.Controls.Add(button9);
            panel4.Controls.Add(button8);
            panel4.Controls.Add(button5);
            panel4.Controls.Add(button7);
            panel4.Controls.Add(button6);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(657, 3);
            panel4.Name = "panel4";
            panel4.Size = new Size(125, 457);
            panel4.TabIndex = 1;
            // 
            // button8
            // 
            button8.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button8.BackgroundImage = (Image)resources.GetObject("button8.BackgroundImage");
            button8.BackgroundImageLayout = ImageLayout.Stretch;
            button8.Cursor = Cursors.Hand;
            button8.FlatAppearance.BorderSize = 0;
            button8.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button8.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button8.FlatStyle = FlatStyle.Flat;
            button8.Font = new Font("微软雅黑", 9F);
            button8.ForeColor = Color.White;
            button8.Location = new Point(12, 205);
            button8.Name = "button8";
            button8.Size = new Size(101, 42);
            button8.TabIndex = 129;
            button8.Text = "添加 Bool   ";
            button8.UseVisualStyleBackColor = true;
            button8.Click += button8_Click;
            // 
            // button5
            // 
            button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button5.BackgroundImage = (Image)resources.GetObject("button5.BackgroundImage");
            button5.BackgroundImageLayout = ImageLayout.Stretch;
            button5.Cursor = Cursors.Hand;
            button5.FlatAppearance.BorderSize = 0;
            button5.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button5.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button5.FlatStyle = FlatStyle.Flat;
            button5.Font = new Font("微软雅黑", 9F);
            button5.ForeColor = Color.White;
            button5.Location = new Point(12, 29);
            button5.Name = "button5";
            button5.Size = new Size(101, 37);
            button5.TabIndex = 126;
            button5.Text = "添加 Int       ";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // button7
            // 
            button7.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button7.BackgroundImage = (Image)resources.GetObject("button7.BackgroundImage");
            button7.BackgroundImageLayout = ImageLayout.Stretch;
            button7.Cursor = Cursors.Hand;
            button7.FlatAppearance.BorderSize = 0;
            button7.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button7.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button7.FlatStyle = FlatStyle.Flat;
            button7.Font = new Font("微软雅黑", 9F);
            button7.ForeColor = Color.White;
            button7.Location = new Point(12, 145);
            button7.Name = "button7";
            button7.Size = new Size(101, 39);
            button7.TabIndex = 128;
            button7.Text = "添加 String  ";
            button7.UseVisualStyleBackColor = true;
            button7.Click += button7_Click;
            // 
            // button6
            // 
            button6.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button6.BackgroundImage = (Image)resources.GetObject("button6.BackgroundImage");
            button6.BackgroundImageLayout = ImageLayout.Stretch;
            button6.Cursor = Cursors.Hand;
            button6.FlatAppearance.BorderSize = 0;
            button6.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button6.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button6.FlatStyle = FlatStyle.Flat;
            button6.Font = new Font("微软雅黑", 9F);
            button6.ForeColor = Color.White;
            button6.Location = new Point(12, 87);
            button6.Name = "button6";
            button6.Size = new Size(101, 37);
            button6.TabIndex = 127;
            button6.Text = "添加 Double";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // panel5
            // 
            panel5.Controls.Add(button4);
            panel5.Controls.Add(button3);
            panel5.Controls.Add(panel6);
            panel5.Dock = DockStyle.Fill;
            panel5.Location = new Point(3, 472);
            panel5.Name = "panel5";
            panel5.Size = new Size(785, 56);
            panel5.TabIndex = 1;
            // 
            // button4
            // 
            button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button4.BackgroundImage = (Image)resources.GetObject("button4.BackgroundImage");
            button4.BackgroundImageLayout = ImageLayout.Stretch;
            button4.Cursor = Cursors.Hand;
            button4.FlatAppearance.BorderSize = 0;
            button4.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button4.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button4.FlatStyle = FlatStyle.Flat;
            button4.Font = new Font("微软雅黑", 9F);
            button4.ForeColor = Color.White;
            button4.Location = new Point(689, 13);
            button4.Name = "button4";
            button4.Size = new Size(88, 37);
            button4.TabIndex = 127;
            button4.Text = "取消";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // button3
            // 
            button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button3.BackgroundImage = (Image)resources.GetObject("button3.BackgroundImage");
            button3.BackgroundImageLayout = ImageLayout.Stretch;
            button3.Cursor = Cursors.Hand;
            button3.FlatAppearance.BorderSize = 0;
            button3.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button3.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button3.FlatStyle = FlatStyle.Flat;
            button3.Font = new Font("微软雅黑", 9F);
            button3.ForeColor = Color.White;
            button3.Location = new Point(584, 13);
            button3.Name = "button3";
            button3.Size = new Size(88, 37);
            button3.TabIndex = 127;
            button3.Text = "执行";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // panel6
            // 
            panel6.BackColor = Color.FromArgb(26, 106, 175);
            panel6.Location = new Point(3, 2);
            panel6.Name = "panel6";
            panel6.Size = new Size(779, 1);
            panel6.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "DataNum";
            dataGridViewTextBoxColumn2.Frozen = true;
            dataGridViewTextBoxColumn2.HeaderText = "类型";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "DataLink";
            dataGridViewTextBoxColumn1.Frozen = true;
            dataGridViewTextBoxColumn1.HeaderText = "名称";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            Value.DataPropertyName = "DataValue";
            Value.Frozen = true;
            Value.HeaderText = "表达式";
            Value.Name = "Value";
            Value.ReadOnly = true;
            Value.Width = 250;
            // 
            // Updata
            // 
            Updata.DataPropertyName = "Updata";
            Updata.Frozen = true;
            Updata.HeaderText = "计算结果";
            Updata.Name = "Updata";
            Updata.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "DataStr";
            dataGridViewTextBoxColumn3.Frozen = true;
            dataGridViewTextBoxColumn3.HeaderText = "描述";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // button9
            // 
            button9.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button9.BackgroundImage = (Image)resources.GetObject("button9.BackgroundImage");
            button9.BackgroundImageLayout = ImageLayout.Stretch;
            button9.Cursor = Cursors.Hand;
            button9.FlatAppearance.BorderSize = 0;
            button9.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button9.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button9.FlatStyle = FlatStyle.Flat;
            button9.Font = new Font("微软雅黑", 9F);
            button9.ForeColor = Color.White;
            button9.Location = new Point(12, 268);
            button9.Name = "button9";
            button9.Size = new Size(101, 42);
            button9.TabIndex = 130;
            button9.Text = "删除";
            button9.UseVisualStyleBackColor = true;
            button9.Click += button9_Click;
            // 
            // UI_Dataoperate
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(26, 106, 175);
            ClientSize = new Size(797, 560);
            Controls.Add(panel2);
            MaximumSize = new Size(797, 560);
            MinimumSize = new Size(797, 560);
            Name = "UI_Dataoperate";
            Text = "UI_Dataoperate";
            Load += UI_Dataoperate_Load;
            Controls.SetChildIndex(panel2, 0);
            ((ISupportInitialize)pictureBox1).EndInit();
            panel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((ISupportInitialize)dgv_Value).EndInit();
            panel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
