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
        /// Static state is shared by every caller in the process. Both remaining-time properties
        /// read this one field.
        /// </summary>
        private static String remainingTime;
        private static bool expired;

        #region TimeLimited Propeties

        /// <summary>
        /// Is expired?
        /// </summary>
        public static bool Expired
        {
            // This reads false, the bool default, until something sets expired.
            get { return expired; }
        }


        /// <summary>
        /// Remaining Time in Hours (Format1 ---> [hh:mm])
        /// </summary>
        public static String RemainingTimeF1
        {
            // This returns null, the String default, until something assigns remainingTime.
            get { return remainingTime; }
        }

        /// <summary>
        /// Remaining Time in Hours (Format2 ---> [h &amp; m])
        /// </summary>
        public static String RemainingTimeF2
        {
            get { return remainingTime; }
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
   
        }
    }
}
