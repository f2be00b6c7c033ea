using System;
using System.Windows;
using System.Windows.Forms;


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
            // This returns null, the language default for a String field, until something assigns
            // remainingDays.
            get { return remainingDays; }
        }

        /// <summary>
        /// If has expired.
        /// </summary>
        public static bool Expired
        {
            set { }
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
           
        }
        
    }
}
