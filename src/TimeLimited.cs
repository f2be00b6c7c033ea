using System;
using System.Windows;
using System.Windows.Forms;



namespace EasyTrial
{
    /// <summary>
    /// Limits in time, the limit is in hourds and minutes.
    /// </summary>
    public class TimeLimited
    {
        /// <summary>
        /// Static state is shared by every caller in the process, one field for each format.
        /// </summary>
        private static String remainingTime;
        private static String remainingTimeF2;
        private static bool expired;

        #region TimeLimited Propeties

        /// <summary>
        /// Is expired?
        /// </summary>
        public static bool Expired
        {
            // True once no time is left.
            get { return expired; }
        }


        /// <summary>
        /// Remaining Time in Hours (Format1 ---> [hh:mm])
        /// </summary>
        public static String RemainingTimeF1
        {
            // This returns null until CreateTrial is called.
            get { return remainingTime; }
        }

        /// <summary>
        /// Remaining Time in Hours (Format2 ---> [h &amp; m])
        /// </summary>
        public static String RemainingTimeF2
        {
            get { return remainingTimeF2; }
        }

        #endregion

     

        /// <summary>
        /// Create Trial-Version with a spesific number of hours and minutes.
        /// </summary>
        /// <param name="NumOfHours">
        /// The number of Hours for this trial version, if the value is 0, then it becomes unlimited hours.
        /// </param>
        /// <param name="NumOfMins">
        /// The number of Minutes for this trial version, if the value is 0, then it becomes unlimited minutes.
        /// </param>
        /// <param name="AppName">
        /// The name of you application.
        /// </param>
        public static void CreateTrial(Int32 NumOfHours, Int32 NumOfMins, String AppName)
        {
            TimeSpan left = new TimeSpan(NumOfHours, NumOfMins, 0) + (DaysLimited.FirstRun(AppName) - DateTime.UtcNow);
            Int32 mins = Math.Max(0, (Int32)Math.Ceiling(left.TotalMinutes));
            bool unlimited = NumOfHours == 0 && NumOfMins == 0;
            remainingTime = unlimited ? "Unlimited" : String.Format("{0:00}:{1:00}", mins / 60, mins % 60);
            remainingTimeF2 = unlimited ? "Unlimited" : String.Format("{0} h & {1} m", mins / 60, mins % 60);
            expired = !unlimited && mins == 0;
        }
    }
}
