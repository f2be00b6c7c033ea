using System;
using Microsoft.Win32;

namespace EasyTrial
{
    /// <summary>
    /// Limits the trial by number of launches. All state is static and shared process-wide, like
    /// the other limit classes.
    /// </summary>
    public class UsageTimesLimited
    {
        /// <summary>
        /// The count is kept as a String and is exposed as-is. Callers that need arithmetic must
        /// parse it.
        /// </summary>
        private static String remainingTimes;
        private static bool expired;

        #region UsageTimesLimited Properties

        /// <summary>
        /// The returned value of number of times that application could be used.
        /// </summary>
        public static String RemainingTimes
        {
            get { return remainingTimes; }
        }

        /// <summary>
        /// Either there is action available or not.
        /// </summary>
        public static bool Expired
        {
            // True once the uses exceed the number allowed.
            get { return expired; }
        }
        #endregion
      

        /// <summary>
        /// Create Trial-Version with a specfic number of uages.
        /// </summary>
        /// <param name="NumOfTimes">
        /// The number that determines how many times the application can be used. If the value is 0, then there is no limit in usage.
        /// </param>
        /// <param name="AppName">
        /// The name of you application.
        /// </param>
        public static void CreateTrial(Int32 NumOfTimes, String AppName)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + AppName))
            {
                Int32 uses = (Int32)key.GetValue("Uses", 0) + 1;
                key.SetValue("Uses", uses);
                remainingTimes = NumOfTimes == 0 ? "Unlimited" : Math.Max(0, NumOfTimes - uses).ToString();
                expired = NumOfTimes != 0 && uses > NumOfTimes;
            }
        }

       
      
    }
}
