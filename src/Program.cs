/*
 * Shows the counter window, then runs the message loop on the clock window, so closing the clock
 * window ends the program.
 */
namespace DORLERIA
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new CounterFrm().Show();
            Application.Run(new ClockFrm());
        }
    }
}
