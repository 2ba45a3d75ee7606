/*
 * Runs a clock window with a clock tab and a calendar tab, and keeps the display flags in the
 * static Clock class. Two enabled form timers drive the window. timer2 formats the current time
 * from Use24H and ShowSeconds. timer1 reruns the Load handler and sets label visibility. The
 * settings menu item opens ClockSetFrm, which writes the same Clock flags, so this window reflects
 * a change on a later tick with no direct call between the forms.
 */
namespace DORLERIA
{
    /// <summary>
    /// Main window. Date and weekday text are written on Load and rewritten by timer1, so they
    /// follow midnight; the timers also toggle their visibility and rewrite the time, reading the
    /// Clock flags on every tick.
    /// </summary>
    public class ClockFrm : Form
    {
        System.ComponentModel.IContainer components;
        TabControl tabControl;
        TabPage tabPage1;
        TabPage tabPage2;
        MenuStrip menuStrip1;
        ToolStripMenuItem 选项ToolStripMenuItem;
        ToolStripMenuItem 设置ToolStripMenuItem;
        MonthCalendar monthCalendar1;
        Label DateLbl;
        System.Windows.Forms.Timer timer1;
        Label WeekLbl;
        Label Time;
        System.Windows.Forms.Timer timer2;

        public ClockFrm()
        {
            InitializeComponent();
        }

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using ClockSetFrm clockSetFrm = new ClockSetFrm();
            // ShowDialog blocks until the dialog closes, and the using block then disposes it.
            // Each click builds a new dialog, so its checkboxes are reloaded from Clock every time
            // it opens.
            clockSetFrm.ShowDialog();
        }

        private void ClockFrm_Load(object sender, EventArgs e)
        {
            DateLbl.Text = DateTime.Now.ToString("yyyy-MM-dd");
            string[] chineseWeek =
            {
                "星期日",
                "星期一",
                "星期二",
                "星期三",
                "星期四",
                "星期五",
                "星期六"
            };

            // DayOfWeek numbers Sunday as 0 through Saturday as 6, which matches the array order.
            // A Wednesday gives 3 and picks the fourth entry.
            WeekLbl.Text = chineseWeek[(int)DateTime.Now.DayOfWeek];

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Calling the Load handler again rewrites the date and weekday on every tick. Neither
            // timer sets an Interval, so both use the WinForms default of 100 ms.
            ClockFrm_Load(sender, e);

            if (Clock.ShowDate == true)
            {
                DateLbl.Visible = true;
            }
            else
            {
                DateLbl.Visible = false;
            }


            if (Clock.ShowWeek == true)
            {
                WeekLbl.Visible = true;
            }
            else
            {
                WeekLbl.Visible = false;
            }
        }

        private void Time_Click(object sender, EventArgs e)
        {

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // The format is chosen on each tick from the two flags. At 14:05:09, 24-hour with
            // seconds shows 14:05:09, while 12-hour without seconds shows 02:05 followed by the
            // current culture's PM designator.
            if (Clock.Use24H == true)
            {
                if (Clock.ShowSeconds == true)
                {
                    Time.Text = DateTime.Now.ToString("HH:mm:ss");
                }
                else
                {
                    Time.Text = DateTime.Now.ToString("HH:mm");
                }
            }

            else
            {
                if (Clock.ShowSeconds == true)
                {
                    Time.Text = DateTime.Now.ToString("hh:mm:ss tt");
                }
                else
                {
                    Time.Text = DateTime.Now.ToString("hh:mm tt");
                }
            }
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl = new TabControl();
            tabPage1 = new TabPage();
            Time = new Label();
            WeekLbl = new Label();
            DateLbl = new Label();
            tabPage2 = new TabPage();
            monthCalendar1 = new MonthCalendar();
            menuStrip1 = new MenuStrip();
            选项ToolStripMenuItem = new ToolStripMenuItem();
            设置ToolStripMenuItem = new ToolStripMenuItem();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage2);
            tabControl.Location = new Point(30, 35);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(442, 403);
            tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(Time);
            tabPage1.Controls.Add(WeekLbl);
            tabPage1.Controls.Add(DateLbl);
            tabPage1.Location = new Point(4, 33);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(434, 366);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "时钟";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // Time
            // 
            Time.AutoSize = true;
            Time.Font = new Font("Microsoft YaHei UI", 16F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Time.Location = new Point(12, 110);
            Time.Name = "Time";
            Time.Size = new Size(148, 41);
            Time.TabIndex = 2;
            Time.Text = "11:45:14";
            Time.Click += Time_Click;
            // 
            // WeekLbl
            // 
            WeekLbl.AutoSize = true;
            WeekLbl.Font = new Font("Microsoft YaHei UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            WeekLbl.Location = new Point(6, 49);
            WeekLbl.Name = "WeekLbl";
            WeekLbl.Size = new Size(36, 46);
            WeekLbl.TabIndex = 1;
            WeekLbl.Text = "-";
            WeekLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // DateLbl
            // 
            DateLbl.AutoSize = true;
            DateLbl.Font = new Font("Microsoft YaHei UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            DateLbl.Location = new Point(6, 3);
            DateLbl.Name = "DateLbl";
            DateLbl.Size = new Size(36, 46);
            DateLbl.TabIndex = 0;
            DateLbl.Text = "-";
            DateLbl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(monthCalendar1);
            tabPage2.Location = new Point(4, 33);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(434, 366);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "日历";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // monthCalendar1
            // 
            monthCalendar1.Location = new Point(60, 57);
            monthCalendar1.Name = "monthCalendar1";
            monthCalendar1.TabIndex = 0;
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new Size(24, 24);
            menuStrip1.Items.AddRange(new ToolStripItem[] { 选项ToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(519, 32);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            // 
            // 选项ToolStripMenuItem
            // 
            选项ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { 设置ToolStripMenuItem });
            选项ToolStripMenuItem.Name = "选项ToolStripMenuItem";
            选项ToolStripMenuItem.Size = new Size(62, 28);
            选项ToolStripMenuItem.Text = "选项";
            // 
            // 设置ToolStripMenuItem
            // 
            设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            设置ToolStripMenuItem.Size = new Size(146, 34);
            设置ToolStripMenuItem.Text = "设置";
            设置ToolStripMenuItem.Click += 设置ToolStripMenuItem_Click;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick;
            // 
            // timer2
            // 
            timer2.Enabled = true;
            timer2.Tick += timer2_Tick;
            // 
            // ClockFrm
            // 
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(519, 450);
            Controls.Add(tabControl);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "ClockFrm";
            Text = "时钟";
            Load += ClockFrm_Load;
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Static flags shared by both forms: ClockFrm's timers read them and ClockSetFrm writes them.
    /// The initializers give the values seen before any change: date shown, weekday hidden,
    /// 24-hour, seconds shown.
    /// </summary>
    public static class Clock
    {
        public static bool ShowDate { get; set; } = true;
        public static bool ShowWeek { get; set; } = false;
        public static bool Use24H { get; set; } = true;
        public static bool ShowSeconds { get; set; } = true;
    }
}
