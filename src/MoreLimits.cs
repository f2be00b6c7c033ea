using System;
using System.Windows.Forms;

namespace EasyTrial
{
    /// <summary>
    /// Every member is static, so this class holds no state and is never meant to be instantiated
    /// before use.
    /// </summary>
    public class MoreLimits
    {
        //*This module is created to be applied with DaysLimited, UsageTimesLimited and TimeLimited

        /// <summary>
        /// The timers started by Messages and ExitProgam, kept so that they are not collected.
        /// </summary>
        private static Timer messages;
        private static Timer exit;

        #region MoreLimits Methods

        /// <summary>
        /// Show a message
        /// </summary>
        /// <param name="Message" type="string">
        ///     <para>
        ///         Message that will be shown as a message box
        ///     </para>
        /// </param>
        /// <param name="TimeInterval" type="int">
        ///     <para>
        ///         Time Interval between calls of this Method in ms
        ///     </para>
        /// </param>
        public static void Messages(String Message, int TimeInterval)
        {
            Timer timer = messages = new Timer();
            timer.Interval = TimeInterval;
            timer.Tick += delegate
            {
                timer.Stop();
                MessageBox.Show(Message);
                timer.Start();
            };
            timer.Start();
        }

        /// <summary>
        /// Exit the program
        /// </summary>
        /// <param name="TimeInterval">
        ///     <para>
        ///         To show the message before exit the program
        ///     </para>
        /// </param>
        public static void ExitProgam(int TimeInterval)
        {
            exit = new Timer();
            exit.Interval = TimeInterval;
            exit.Tick += delegate { Environment.Exit(0); };
            exit.Start();
        }

        /// <summary>
        /// Shows a simple message about the EasyTrial control.
        /// </summary>
        public static void AboutEasyTrial()
        {
            // The dialog is modal and blocks the calling thread until the user presses OK, its
            // only button and also the default one. The long runs of spaces are part of the shown
            // text.
            MessageBox.Show("EasyTrial 1.0" + "                                                               Dorvenia Software                               www.dorvenia.example" + "                                                 For further contact and support: support@dorvenia.example" + "                              Copyright(C) 2005-2006 Dorvenia Software                               All rights reserved.", "EasyTrial", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        #endregion
    }
}
