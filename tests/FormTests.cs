/*
 * UI tests that open the real clock and counter forms, find their controls by name and check what
 * they display. Clock's display flags are static and shared by every form and test, so tests run
 * one at a time and Dispose puts the flags back after each test. The form timers tick only while
 * messages are pumped, so WaitFor polls with DoEvents. Buttons that open a modal dialog block
 * until it closes, so WhenOpen arms a timer beforehand that finds the dialog, works it and closes
 * it.
 */
using System.Collections.Generic;
using System.Linq;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORLERIA.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Puts the shared Clock flags back to their defaults after each test.
        /// </summary>
        public void Dispose()
        {
            SetClock(true, false, true, true);
        }

        /// <summary>
        /// Searches nested containers too; Single throws when no control, or more than one, has the
        /// name, so a renamed control fails the test loudly.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pumps messages until the condition holds or five seconds pass, so the timers can tick.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (condition() == false && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checks once more after the loop, so a condition that became true right at the
            // deadline still passes.
            return condition();
        }

        /// <summary>
        /// Starts a timer that, once the modal window with this title is open, hands it to the
        /// action and closes it.
        /// </summary>
        static void WhenOpen(string title, Action<Form> action)
        {
            // A Windows Forms timer ticks through the message loop, so it still fires while the
            // modal dialog's own loop is blocking the test.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title);
                if (modal != null)
                {
                    // Stopped before the action runs, so a later tick cannot pick up the same
                    // dialog a second time.
                    timer.Stop();
                    action(modal);
                    // Closing the dialog ends its modal loop and lets the blocked click call
                    // return.
                    modal.Close();
                }
            };
            timer.Start();
        }

        static void SetClock(bool showDate, bool showWeek, bool use24H, bool showSeconds)
        {
            Clock.ShowDate = showDate;
            Clock.ShowWeek = showWeek;
            Clock.Use24H = use24H;
            Clock.ShowSeconds = showSeconds;
        }

        [Fact]
        public void ClockTabShowsTodayAndTicks()
        {
            using (var form = new ClockFrm())
            {
                form.Show();
                // Indexed by DayOfWeek, which counts Sunday as 0, so Monday maps to 星期一.
                string[] week = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Find<Label>(form, "DateLbl").Text);
                Assert.Equal(week[(int)DateTime.Now.DayOfWeek], Find<Label>(form, "WeekLbl").Text);
                // Polled rather than read once, because the label follows a timer and the expected
                // text is rebuilt each poll as seconds roll over.
                Assert.True(WaitFor(() => Find<Label>(form, "Time").Text == DateTime.Now.ToString("HH:mm:ss")));

                // Labels left from the day before, as after midnight, come back to today.
                Find<Label>(form, "DateLbl").Text = "2000-01-01";
                Find<Label>(form, "WeekLbl").Text = "";
                Assert.True(WaitFor(() => Find<Label>(form, "DateLbl").Text == DateTime.Now.ToString("yyyy-MM-dd")
                    && Find<Label>(form, "WeekLbl").Text == week[(int)DateTime.Now.DayOfWeek]));
            }
        }

        [Fact]
        public void TimeFollowsTheFormatFlags()
        {
            // Each entry pairs the 24-hour and seconds flags with the format the label should
            // match, for example false and false expecting "hh:mm tt".
            var formats = new[]
            {
                (true, true, "HH:mm:ss"),
                (true, false, "HH:mm"),
                (false, true, "hh:mm:ss tt"),
                (false, false, "hh:mm tt"),
            };
            using (var form = new ClockFrm())
            {
                form.Show();
                Label time = Find<Label>(form, "Time");
                foreach (var (use24H, showSeconds, format) in formats)
                {
                    // The date and week flags stay fixed; only the two time flags change while the
                    // form is open.
                    SetClock(true, false, use24H, showSeconds);
                    // The failure message shows the label's actual text next to the format that
                    // was expected.
                    Assert.True(WaitFor(() => time.Text == DateTime.Now.ToString(format)), format + " gave " + time.Text);
                }
            }
        }

        [Fact]
        public void DateAndWeekShowAsTheFlagsSay()
        {
            using (var form = new ClockFrm())
            {
                form.Show();
                Label date = Find<Label>(form, "DateLbl");
                Label week = Find<Label>(form, "WeekLbl");
                SetClock(false, true, true, true);
                Assert.True(WaitFor(() => date.Visible == false && week.Visible == true));
                SetClock(true, false, true, true);
                Assert.True(WaitFor(() => date.Visible == true && week.Visible == false));
            }
        }

        [Fact]
        public void SettingsMirrorTheFlagsAndSaveEachChange()
        {
            // The three arrays line up by index: checkbox, its status label, and the static flag
            // it should write.
            string[] boxes = { "ShowDateChk", "ShowWeekChk", "Use24HChk", "ShowSecondsChk" };
            string[] marks = { "StatusShowDate", "StatusShowWeek", "Status24H", "StatusShowSeconds" };
            Func<bool>[] flags = { () => Clock.ShowDate, () => Clock.ShowWeek, () => Clock.Use24H, () => Clock.ShowSeconds };
            var seen = new List<string>();
            // With every flag true, each box should open ticked with an empty status label.
            SetClock(true, true, true, true);
            using (var form = new ClockFrm())
            {
                form.Show();
                // Armed before the menu click, because that click does not return until the
                // settings dialog closes.
                WhenOpen("时钟设置", dialog =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        CheckBox box = Find<CheckBox>(dialog, boxes[i]);
                        Label mark = Find<Label>(dialog, marks[i]);
                        seen.Add($"{boxes[i]} opened {box.Checked} '{mark.Text}'");
                        // Unticking should write the flag at once and show the saved mark; ticking
                        // again restores the flag for the next box.
                        box.Checked = false;
                        seen.Add($"{boxes[i]} unticked {flags[i]()} '{mark.Text}'");
                        box.Checked = true;
                        seen.Add($"{boxes[i]} ticked {flags[i]()}");
                    }
                });
                var menu = Find<MenuStrip>(form, "menuStrip1");
                var options = (ToolStripMenuItem)menu.Items["选项ToolStripMenuItem"];
                options.DropDownItems["设置ToolStripMenuItem"].PerformClick();
            }
            var expected = new List<string>();
            foreach (string box in boxes)
            {
                expected.Add($"{box} opened True ''");
                expected.Add($"{box} unticked False '✓ 已保存'");
                expected.Add($"{box} ticked True");
            }
            // The whole list is compared, so a missing, extra or reordered step fails the test.
            Assert.Equal(expected, seen);
        }

        [Fact]
        public void TallyCountsAndClears()
        {
            using (var form = new CounterFrm())
            {
                form.Show();
                // button1 adds one to label1 and button2 clears it to zero.
                Label count = Find<Label>(form, "label1");
                Find<Button>(form, "button1").PerformClick();
                Find<Button>(form, "button1").PerformClick();
                Assert.Equal("2", count.Text);
                Find<Button>(form, "button2").PerformClick();
                Assert.Equal("0", count.Text);

                // A second clear while the count is already zero should show the 提示 message box
                // instead; the flag is set from the timer while that box is open.
                bool warned = false;
                WhenOpen("提示", box => warned = true);
                Find<Button>(form, "button2").PerformClick();
                Assert.True(warned);
                Assert.Equal("0", count.Text);
            }
        }
    }
}
