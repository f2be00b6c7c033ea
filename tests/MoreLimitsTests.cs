using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyTrial;
using Xunit;

namespace EasyTrial.Tests
{
    /// <summary>
    /// Tests that show windows, in one class so that no two message loops run at once.
    /// </summary>
    public class MoreLimitsTests
    {
        /// <summary>
        /// The program that the ExitProgam test starts: it nags, and ends after args[0] ms.
        /// </summary>
        private static void Main(String[] args)
        {
            MoreLimits.Messages("Trial over", 100);
            MoreLimits.ExitProgam(Int32.Parse(args[0]));
            Application.Run(new Form());
        }

        /// <summary>
        /// Runs show while, every 300 ms, the message boxes open are noted as "caption|text" and
        /// closed with OK; once count are noted and none is open, or after 9 s, ends the message loop.
        /// </summary>
        private static List<String> Answer(Int32 count, Action show)
        {
            List<String> seen = new List<String>();
            Int32 ticks = 0;
            System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer { Interval = 300 };
            poll.Tick += delegate
            {
                Form[] boxes = Application.OpenForms.Cast<Form>().Where(f => f.AcceptButton != null).ToArray();
                if (boxes.Length == 0 && seen.Count == count || ++ticks == 30)
                {
                    Application.Exit();
                }
                if (boxes.Length == 0)
                {
                    return;
                }
                seen.AddRange(boxes.Select(b => b.Text + "|" + b.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b)));
                foreach (Form box in boxes)
                {
                    ((Button)box.AcceptButton).PerformClick();
                }
            };
            poll.Start();
            show();
            poll.Stop();
            return seen;
        }

        [Fact]
        public void MessagesShowsItsTextAgain()
        {
            List<String> seen = Answer(2, () =>
            {
                MoreLimits.Messages("Trial over", 500);
                Application.Run();
            });
            // Stops the repeating box, which would otherwise come up in the next test's loop.
            ((System.Windows.Forms.Timer)typeof(MoreLimits).GetField("messages", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Stop();
            Assert.Equal(new[] { "|Trial over", "|Trial over" }, seen);
        }

        [Fact]
        public void ExitProgamEndsTheProgramAfterItsIntervalWhileABoxIsOpen()
        {
            Stopwatch watch = Stopwatch.StartNew();
            Process child = Process.Start(new ProcessStartInfo("mono", "\"" + new Uri(typeof(MoreLimitsTests).Assembly.CodeBase).LocalPath + "\" 2000") { UseShellExecute = false });
            Assert.True(child.WaitForExit(20000));
            Assert.True(watch.ElapsedMilliseconds >= 2000);
        }

        [Fact]
        public void AboutEasyTrialClosesOnOk()
        {
            Assert.StartsWith("EasyTrial|EasyTrial 1.0", Answer(1, MoreLimits.AboutEasyTrial).Single());
        }
    }
}
