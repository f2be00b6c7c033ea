/*
 * Starts a trial under three limits that share the name EasyTrialExample, then shows each limit's
 * remaining amount and expiry in a window with an About button. If any limit has expired, it sets
 * up a repeating notice and a timed exit before the window's message loop starts.
 */
using System;
using System.Windows.Forms;
using EasyTrial;

namespace Example
{
    /// <summary>
    /// A trial program: it shows what each limit reports and ends when a trial has expired.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // CreateTrial must run before the label below is built, because the label reads each
            // limit's values only once.
            DaysLimited.CreateTrial(30, "EasyTrialExample");
            UsageTimesLimited.CreateTrial(5, "EasyTrialExample");
            TimeLimited.CreateTrial(1, 30, "EasyTrialExample");
            Form form = new Form();
            form.Text = "EasyTrial Example";
            // UseMnemonic is off so that the ampersand in time text such as "1 h & 30 m" is shown
            // as typed.
            form.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                UseMnemonic = false,
                Text = "Days left: " + DaysLimited.RemainingDays + ", expired: " + DaysLimited.Expired
                    + "\nLaunches left: " + UsageTimesLimited.RemainingTimes + ", expired: " + UsageTimesLimited.Expired
                    + "\nTime left: " + TimeLimited.RemainingTimeF1 + " (" + TimeLimited.RemainingTimeF2 + "), expired: " + TimeLimited.Expired
            });
            Button about = new Button { Text = "About", Dock = DockStyle.Bottom };
            about.Click += delegate { MoreLimits.AboutEasyTrial(); };
            form.Controls.Add(about);
            if (DaysLimited.Expired || UsageTimesLimited.Expired || TimeLimited.Expired)
            {
                // Messages is timer-driven, so the notice only appears once Application.Run starts
                // the loop below.
                MoreLimits.Messages("The trial has expired.", 1000);
                MoreLimits.ExitProgam(5000);
            }
            Application.Run(form);
        }
    }
}
