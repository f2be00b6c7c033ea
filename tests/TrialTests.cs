/*
 * Tests the three limits against a key under HKEY_CURRENT_USER\Software named after the
 * application, where the FirstRun value holds the start time. xUnit builds a new object with a
 * fresh name for each test and disposes it afterwards, which deletes the key. MoveFirstRun
 * rewrites FirstRun to fake elapsed time before CreateTrial is called again.
 */
using System;
using EasyTrial;
using Microsoft.Win32;
using Xunit;

namespace EasyTrial.Tests
{
    /// <summary>
    /// Each test has an application name of its own, whose key is removed afterwards.
    /// </summary>
    public class TrialTests : IDisposable
    {
        /// <summary>
        /// ToString("N") gives 32 hex digits with no dashes, so no two tests share a key.
        /// </summary>
        private readonly String app = "EasyTrialTest" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + app);
        }

        private String MoveFirstRun(TimeSpan back)
        {
            // FirstRun is written in UTC in round-trip "o" format, pushed back by the given span.
            Registry.CurrentUser.CreateSubKey(@"Software\" + app).SetValue("FirstRun", (DateTime.UtcNow - back).ToString("o"));
            return app;
        }

        [Fact]
        public void DaysRunOutFromTheFirstRun()
        {
            DaysLimited.CreateTrial(30, app);
            Assert.Equal("30|False", DaysLimited.RemainingDays + "|" + DaysLimited.Expired);
            DaysLimited.CreateTrial(30, MoveFirstRun(TimeSpan.FromDays(30)));
            Assert.Equal("0|True", DaysLimited.RemainingDays + "|" + DaysLimited.Expired);
        }

        [Fact]
        public void UsesCountDownUntilExpired()
        {
            // With a limit of 2, each CreateTrial counts one launch, so the remaining count goes
            // 1, then 0, and the third call expires.
            foreach (String expected in new[] { "1|False", "0|False", "0|True" })
            {
                UsageTimesLimited.CreateTrial(2, app);
                Assert.Equal(expected, UsageTimesLimited.RemainingTimes + "|" + UsageTimesLimited.Expired);
            }
        }

        [Fact]
        public void TimeRunsOutFromTheFirstRun()
        {
            TimeLimited.CreateTrial(1, 30, app);
            Assert.Equal("01:30|1 h & 30 m|False", TimeLimited.RemainingTimeF1 + "|" + TimeLimited.RemainingTimeF2 + "|" + TimeLimited.Expired);
            TimeLimited.CreateTrial(1, 30, MoveFirstRun(TimeSpan.FromHours(2)));
            Assert.Equal("00:00|0 h & 0 m|True", TimeLimited.RemainingTimeF1 + "|" + TimeLimited.RemainingTimeF2 + "|" + TimeLimited.Expired);
        }

        [Fact]
        public void ZeroLimitsNeverExpire()
        {
            MoveFirstRun(TimeSpan.FromDays(1000));
            DaysLimited.CreateTrial(0, app);
            UsageTimesLimited.CreateTrial(0, app);
            UsageTimesLimited.CreateTrial(0, app);
            TimeLimited.CreateTrial(0, 0, app);
            Assert.Equal("Unlimited|False|Unlimited|False|Unlimited|Unlimited|False", String.Join("|", DaysLimited.RemainingDays, DaysLimited.Expired, UsageTimesLimited.RemainingTimes, UsageTimesLimited.Expired, TimeLimited.RemainingTimeF1, TimeLimited.RemainingTimeF2, TimeLimited.Expired));
            // Zero hours with 30 minutes is a real limit, so a FirstRun 1000 days back makes it
            // expired.
            TimeLimited.CreateTrial(0, 30, app);
            Assert.True(TimeLimited.Expired);
        }
    }
}
