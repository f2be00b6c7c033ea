using System;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;


namespace EasyTrial
{
    /// <summary>
    /// Limits of Days that you can use the Software.
    /// </summary>
    public class DaysLimited
    {
        /// <summary>
        /// These static fields are shared across the whole process, so one set of day-limit results
        /// exists per application domain.
        /// </summary>
        private static String remainingDays;
        private static bool expired;

        #region DaysLImited Propeties
        /// <summary>
        /// The returned value of how many days the application can be used.
        /// </summary>
        public static String RemainingDays
        {
            // This returns null until CreateTrial is called.
            get { return remainingDays; }
        }

        /// <summary>
        /// If has expired.
        /// </summary>
        public static bool Expired
        {
            set { expired = value; }
            get { return expired; }
        }

        #endregion



        /// <summary>
        /// Create Trial-Version with a spesific number of days.
        /// </summary>
        /// <param name="NumOfDays">
        /// The number of Days for this trial version, if the value is 0, then it becomes unlimited Days.
        /// </param>
        /// <param name="AppName">
        /// The name of you application.
        /// </param>
        public static void CreateTrial(Int32 NumOfDays, String AppName)
        {
            Int32 left = Math.Max(0, NumOfDays - (DateTime.UtcNow - FirstRun(AppName)).Days);
            remainingDays = NumOfDays == 0 ? "Unlimited" : left.ToString();
            Expired = NumOfDays != 0 && left == 0;
        }

        /// <summary>
        /// The first run of the application, recorded in UTC the first time it is asked for.
        /// </summary>
        internal static DateTime FirstRun(String AppName)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + AppName))
            {
                String first = (String)key.GetValue("FirstRun");
                if (first == null)
                {
                    first = DateTime.UtcNow.ToString("o");
                    key.SetValue("FirstRun", first);
                }
                return DateTime.Parse(first, null, System.Globalization.DateTimeStyles.RoundtripKind);
            }
        }
        
    }
}
