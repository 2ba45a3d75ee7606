/*
 * Counter window whose only state is label1's text. One button parses that text and adds one. The
 * other resets it to 0, or shows an error box if it already reads 0.
 */
namespace DORLERIA
{
    public class CounterFrm : Form
    {
        System.ComponentModel.IContainer components;
        Button button1;
        Button button2;
        Label label1;

        public CounterFrm()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The count lives only in the label text, so this relies on label1 holding an integer,
            // which the designer's 0 and both handlers keep true.
            label1.Text = (int.Parse(label1.Text) + 1).ToString();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This compares text, not a number, so only the exact string 0 counts as already
            // cleared.
            if (label1.Text == "0")
            {
                MessageBox.Show("当前已经是0，无需清零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                label1.Text = "0";
            }
            
        }

        private void CounterFrm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            button1 = new Button();
            button2 = new Button();
            label1 = new Label();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new Point(42, 308);
            button1.Name = "button1";
            button1.Size = new Size(328, 109);
            button1.TabIndex = 0;
            button1.Text = "加1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new Point(394, 309);
            button2.Name = "button2";
            button2.Size = new Size(350, 106);
            button2.TabIndex = 1;
            button2.Text = "清零";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft YaHei UI", 42F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.Location = new Point(337, 34);
            label1.Name = "label1";
            label1.Size = new Size(96, 110);
            label1.TabIndex = 2;
            label1.Text = "0";
            label1.Click += label1_Click;
            // 
            // CounterFrm
            // 
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(label1);
            Controls.Add(button2);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "CounterFrm";
            Text = "计数器";
            Load += CounterFrm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
