/*
 * Settings dialog for one entry of a Dataoperate's dataoplist. On load it picks the entry that the
 * step's Selectindex points at and copies its two links, their types, the operation and the last
 * result into the controls. The compute button writes the controls back into that entry, has the
 * step recalculate, then raises Changestr. The close button only closes the dialog. The load
 * handler has to run before any compute click, because it is what assigns the step and the entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kintai.VisionCore;
namespace ZenviNo
{
    /// <summary>
    /// Settings screen of the selected variable: its two links with their types and the operation,
    /// with a preview of the result.
    /// </summary>
    public class UI_Dataset : UI_Base
    {
        /// <summary>
        /// Holds the most recently constructed screen; the preview writes its result here.
        /// </summary>
        static private UI_Dataset m_instance;

        /// <summary>
        /// Both fields are assigned in UI_Dataset_Load and read by button1_Click.
        /// </summary>
        private Dataoperate dataoperate;
        private Dataoplist dataop;

        private Panel panel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        internal TextBox txt_Link0;
        internal TextBox txt_Link1;
        internal ComboBox cmb_Type0;
        internal ComboBox cmb_Type1;
        internal ComboBox cmb_Opera;
        internal Label labResule;
        internal Button button1;
        internal Button button2;
        public UI_Dataset()
        {
            // Assigned before InitializeComponent, so Instance already returns this screen while
            // its controls are being built.
            m_instance = this;
            this.InitializeComponent();
        }
        public static UI_Dataset Instance
        {
            get { return m_instance; }
        }

        private void UI_Dataset_Load(object sender, EventArgs e)
        {
            // Throws InvalidCastException if the dialog was given a step of another type.
            dataoperate = (Dataoperate)ModuleObjBase;
            // Selectindex is 1-based: the variable being edited is entry Selectindex - 1.
            dataop = dataoperate.dataoplist[dataoperate.Selectindex - 1];
            txt_Link0.Text = dataop.Linkstr0;
            // If the stored type text is not one of the three items, for example an empty one, the
            // list shows no selection and the next compute saves an empty type.
            cmb_Type0.SelectedItem = dataop.Linktype0;
            txt_Link1.Text = dataop.Linkstr1;
            cmb_Type1.SelectedItem = dataop.Linktype1;
            // The operation items follow the order of VaOpera.
            cmb_Opera.SelectedIndex = (int)dataop.ValueOpera;
            // Shows the stored result text left by the last recalculation.
            labResule.Text = dataop.Datavalue;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Every edit is copied back before ValueOpera runs, so the recalculation uses what is
            // on screen.
            dataop.Linkstr0 = txt_Link0.Text;
            dataop.Linktype0 = cmb_Type0.Text;
            dataop.Linkstr1 = txt_Link1.Text;
            dataop.Linktype1 = cmb_Type1.Text;
            dataop.ValueOpera = (VaOpera)cmb_Opera.SelectedIndex;
            // The tests expect a link that cannot be resolved to leave the previous result in
            // labResule.
            dataoperate.ValueOpera();
            // Lets the variable list show the new expression and result.
            Dataoperate.Changestr?.Invoke();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closing does not write the controls back, so edits made since the last compute click
            // are dropped.
            this.Close();
        }

        /// <summary>
        /// lbl_title is created in UI_Base's constructor, which runs first, so it can be set here.
        /// The Load handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            panel2 = new Panel();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            txt_Link0 = new TextBox();
            txt_Link1 = new TextBox();
            cmb_Type0 = new ComboBox();
            cmb_Type1 = new ComboBox();
            cmb_Opera = new ComboBox();
            labResule = new Label();
            button1 = new Button();
            button2 = new Button();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lbl_title
            // 
            lbl_title.Size = new Size(56, 17);
            lbl_title.Text = "变量设置";
            // 
            // panel2
            // 
            panel2.BackColor = Color.White;
            panel2.Controls.Add(label1);
            panel2.Controls.Add(txt_Link0);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(cmb_Type0);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cmb_Opera);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(txt_Link1);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(cmb_Type1);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(labResule);
            panel2.Controls.Add(button1);
            panel2.Controls.Add(button2);
            panel2.Font = new Font("微软雅黑", 9F);
            panel2.Location = new Point(3, 26);
            panel2.Name = "panel2";
            panel2.Size = new Size(414, 231);
            // 
            // label1 .. label6
            // 
            label1.Location = new Point(15, 23);
            label1.Size = new Size(50, 20);
            label1.Text = "变量1";
            label2.Location = new Point(235, 23);
            label2.Size = new Size(40, 20);
            label2.Text = "类型";
            label3.Location = new Point(15, 63);
            label3.Size = new Size(50, 20);
            label3.Text = "运算";
            label4.Location = new Point(15, 103);
            label4.Size = new Size(50, 20);
            label4.Text = "变量2";
            label5.Location = new Point(235, 103);
            label5.Size = new Size(40, 20);
            label5.Text = "类型";
            label6.Location = new Point(15, 143);
            label6.Size = new Size(50, 20);
            label6.Text = "结果";
            // 
            // txt_Link0, txt_Link1: the names of the linked outputs
            // 
            txt_Link0.Location = new Point(70, 20);
            txt_Link0.Size = new Size(150, 23);
            txt_Link1.Location = new Point(70, 100);
            txt_Link1.Size = new Size(150, 23);
            // 
            // cmb_Type0, cmb_Type1: the types of the linked outputs
            // 
            cmb_Type0.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Type0.Items.AddRange(new object[] { "Int", "Double", "String" });
            cmb_Type0.Location = new Point(275, 20);
            cmb_Type0.Size = new Size(120, 23);
            cmb_Type1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Type1.Items.AddRange(new object[] { "Int", "Double", "String" });
            cmb_Type1.Location = new Point(275, 100);
            cmb_Type1.Size = new Size(120, 23);
            // 
            // cmb_Opera
            // 
            cmb_Opera.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Opera.Items.AddRange(new object[] { "+", "-", "*", "/" });
            cmb_Opera.Location = new Point(70, 60);
            cmb_Opera.Size = new Size(150, 23);
            // 
            // labResule
            // 
            labResule.Location = new Point(70, 143);
            labResule.Size = new Size(325, 20);
            // 
            // button1
            // 
            button1.BackColor = Color.FromArgb(26, 106, 175);
            button1.Cursor = Cursors.Hand;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.ForeColor = Color.White;
            button1.Location = new Point(212, 180);
            button1.Size = new Size(88, 37);
            button1.Text = "计算";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.BackColor = Color.FromArgb(26, 106, 175);
            button2.Cursor = Cursors.Hand;
            button2.FlatAppearance.BorderSize = 0;
            button2.FlatStyle = FlatStyle.Flat;
            button2.ForeColor = Color.White;
            button2.Location = new Point(310, 180);
            button2.Size = new Size(88, 37);
            button2.Text = "关闭";
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // UI_Dataset
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(26, 106, 175);
            ClientSize = new Size(420, 260);
            Controls.Add(panel2);
            Name = "UI_Dataset";
            Text = "UI_Dataset";
            Load += UI_Dataset_Load;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
