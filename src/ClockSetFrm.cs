/*
 * Edits the static Clock flags through four checkboxes, each paired with a status label that shows
 * a saved mark once its box changes. Each CheckedChanged handler copies its box state straight
 * into the matching Clock property, so there is no separate save step. ClockFrm's timers pick up
 * the new value on their next tick. On Load the form syncs the boxes from Clock and then clears
 * the status labels, because setting a box fires its handler.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DORLERIA
{
    public class ClockSetFrm : Form
    {
        System.ComponentModel.IContainer components;
        CheckBox ShowDateChk;
        CheckBox ShowWeekChk;
        Label StatusShowDate;
        Label StatusShowWeek;
        CheckBox Use24HChk;
        Label Status24H;
        CheckBox ShowSecondsChk;
        Label StatusShowSeconds;

        public ClockSetFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on user clicks and also when ClockSetFrm_Load checks the box. The mark is set
        /// before the flag is written.
        /// </summary>
        private void ShowDateChk_CheckedChanged(object sender, EventArgs e)
        {
            StatusShowDate.Text = "✓ 已保存";

            if (ShowDateChk.Checked == true)
            {
                Clock.ShowDate = true;
            }
            else
            {
                Clock.ShowDate = false;
            }
        }

        private void ShowWeekChk_CheckedChanged(object sender, EventArgs e)
        {
            StatusShowWeek.Text = "✓ 已保存";

            if (ShowWeekChk.Checked == true)
            {
                Clock.ShowWeek = true;
            }
            else
            {
                Clock.ShowWeek = false;
            }
        }

        /// <summary>
        /// The boxes start unchecked, so only flags that are true need a change here. A false flag
        /// leaves its box alone and raises no event.
        /// </summary>
        private void ClockSetFrm_Load(object sender, EventArgs e)
        {
            StatusShowDate.Text = "";
            StatusShowWeek.Text = "";
            Status24H.Text = "";
            StatusShowSeconds.Text = "";

            if (Clock.ShowDate == true)
            {
                // Setting Checked fires ShowDateChk_CheckedChanged, which writes the same true
                // back to Clock and puts the saved mark in StatusShowDate. The next line blanks
                // the label again so the dialog opens with no marks. The same order repeats for
                // the three flags below.
                ShowDateChk.Checked = true;
                StatusShowDate.Text = "";
            }
            if (Clock.ShowWeek == true)
            {
                ShowWeekChk.Checked = true;
                StatusShowWeek.Text = "";
            }
            if (Clock.Use24H == true)
            {
                Use24HChk.Checked = true;
                Status24H.Text = "";
            }
            if (Clock.ShowSeconds == true)
            {
                ShowSecondsChk.Checked = true;
                StatusShowSeconds.Text = "";
            }
        }

        private void StatusShowWeek_Click(object sender, EventArgs e)
        {

        }

        private void Use24HChk_CheckedChanged(object sender, EventArgs e)
        {
            Status24H.Text = "✓ 已保存";
            if (Use24HChk.Checked == true)
            {
                Clock.Use24H = true;
            }
            else
            {
                Clock.Use24H = false;
            }
        }

        private void ShowSecondsChk_CheckedChanged(object sender, EventArgs e)
        {
            StatusShowSeconds.Text = "✓ 已保存";
            if (ShowSecondsChk.Checked == true)
            {
                Clock.ShowSeconds = true;
            }
            else
            {
                Clock.ShowSeconds = false;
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

        private void InitializeComponent()
        {
            ShowDateChk = new CheckBox();
            ShowWeekChk = new CheckBox();
            StatusShowDate = new Label();
            StatusShowWeek = new Label();
            Use24HChk = new CheckBox();
            Status24H = new Label();
            ShowSecondsChk = new CheckBox();
            StatusShowSeconds = new Label();
            SuspendLayout();
            // 
            // ShowDateChk
            // 
            ShowDateChk.AutoSize = true;
            ShowDateChk.Location = new Point(23, 55);
            ShowDateChk.Name = "ShowDateChk";
            ShowDateChk.Size = new Size(108, 28);
            ShowDateChk.TabIndex = 0;
            ShowDateChk.Text = "显示日期";
            ShowDateChk.UseVisualStyleBackColor = true;
            ShowDateChk.CheckedChanged += ShowDateChk_CheckedChanged;
            // 
            // ShowWeekChk
            // 
            ShowWeekChk.AutoSize = true;
            ShowWeekChk.Location = new Point(23, 89);
            ShowWeekChk.Name = "ShowWeekChk";
            ShowWeekChk.Size = new Size(108, 28);
            ShowWeekChk.TabIndex = 1;
            ShowWeekChk.Text = "显示星期";
            ShowWeekChk.UseVisualStyleBackColor = true;
            ShowWeekChk.CheckedChanged += ShowWeekChk_CheckedChanged;
            // 
            // StatusShowDate
            // 
            StatusShowDate.AutoSize = true;
            StatusShowDate.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            StatusShowDate.Location = new Point(137, 55);
            StatusShowDate.Name = "StatusShowDate";
            StatusShowDate.Size = new Size(21, 28);
            StatusShowDate.TabIndex = 2;
            StatusShowDate.Text = "-";
            // 
            // StatusShowWeek
            // 
            StatusShowWeek.AutoSize = true;
            StatusShowWeek.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            StatusShowWeek.Location = new Point(137, 89);
            StatusShowWeek.Name = "StatusShowWeek";
            StatusShowWeek.Size = new Size(21, 28);
            StatusShowWeek.TabIndex = 3;
            StatusShowWeek.Text = "-";
            StatusShowWeek.Click += StatusShowWeek_Click;
            // 
            // Use24HChk
            // 
            Use24HChk.AutoSize = true;
            Use24HChk.Location = new Point(23, 123);
            Use24HChk.Name = "Use24HChk";
            Use24HChk.Size = new Size(117, 28);
            Use24HChk.TabIndex = 4;
            Use24HChk.Text = "24 小时制";
            Use24HChk.UseVisualStyleBackColor = true;
            Use24HChk.CheckedChanged += Use24HChk_CheckedChanged;
            // 
            // Status24H
            // 
            Status24H.AutoSize = true;
            Status24H.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Status24H.Location = new Point(137, 121);
            Status24H.Name = "Status24H";
            Status24H.Size = new Size(21, 28);
            Status24H.TabIndex = 5;
            Status24H.Text = "-";
            // 
            // ShowSecondsChk
            // 
            ShowSecondsChk.AutoSize = true;
            ShowSecondsChk.Location = new Point(23, 157);
            ShowSecondsChk.Name = "ShowSecondsChk";
            ShowSecondsChk.Size = new Size(108, 28);
            ShowSecondsChk.TabIndex = 6;
            ShowSecondsChk.Text = "显示秒数";
            ShowSecondsChk.UseVisualStyleBackColor = true;
            ShowSecondsChk.CheckedChanged += ShowSecondsChk_CheckedChanged;
            // 
            // StatusShowSeconds
            // 
            StatusShowSeconds.AutoSize = true;
            StatusShowSeconds.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            StatusShowSeconds.Location = new Point(137, 155);
            StatusShowSeconds.Name = "StatusShowSeconds";
            StatusShowSeconds.Size = new Size(21, 28);
            StatusShowSeconds.TabIndex = 7;
            StatusShowSeconds.Text = "-";
            // 
            // ClockSetFrm
            // 
            AutoScaleDimensions = new SizeF(11F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(382, 241);
            Controls.Add(StatusShowSeconds);
            Controls.Add(ShowSecondsChk);
            Controls.Add(Status24H);
            Controls.Add(Use24HChk);
            Controls.Add(StatusShowWeek);
            Controls.Add(StatusShowDate);
            Controls.Add(ShowWeekChk);
            Controls.Add(ShowDateChk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "ClockSetFrm";
            Text = "时钟设置";
            Load += ClockSetFrm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
