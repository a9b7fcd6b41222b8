/*
 * Checks the module's small helpers in isolation: password encryption round trips, SQL literal
 * quoting, date and time packed into agent integers, the next host name after the last one, and
 * the names of job states.
 */
using System;
using Valvovo.ReplicationCore.Extension;
using Valvovo.ReplicationCore.Helper;
using Xunit;

namespace Valvovo.ReplicationCore.Tests
{
    public class HelperTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("p@ss'word")]
        [InlineData("گذرواژه")]
        public void EncryptionRoundTrips(string password)
        {
            var stored = ValvovoEncryption.Encrypt(password);

            Assert.Equal(password, ValvovoEncryption.Decrypt(stored));
            // Every string contains the empty string, so the not-in-plain-text check is only made
            // for non-empty passwords.
            if (password.Length > 0)
                Assert.DoesNotContain(password, stored);
        }

        [Fact]
        public void SqlStringsAreQuoted()
        {
            Assert.Equal("'O''Brien'", "O'Brien".ToSqlStr());
            Assert.Equal("''", ((string)null).ToSqlStr());
            var id = Guid.NewGuid();
            Assert.Equal("'" + id + "'", id.ToSqlStr());
            Assert.Equal(string.Empty, ((object)null).ObjectToString());
        }

        [Fact]
        public void DatesAndTimesConvertToAgentIntegers()
        {
            var moment = new DateTime(2026, 3, 7, 9, 5, 30);

            // The date packs as yyyymmdd and the time as hhmmss without a leading zero: 09:05:30
            // gives 90530.
            Assert.Equal(20260307, moment.DateToInteger());
            Assert.Equal(90530, moment.TimeToInteger());
            Assert.Equal(moment.Date, 20260307.IntegerToDate());
            Assert.Equal(new TimeSpan(9, 5, 30), 90530.IntegerToTime().TimeOfDay);
            // 99999999 has month 99, so it gives the default DateTime.
            Assert.Equal(new DateTime(), 99999999.IntegerToDate());
        }

        /// <summary>
        /// Names count in letters: the last letter advances, and Z rolls over to AA.
        /// </summary>
        [Theory]
        [InlineData("", "A")]
        [InlineData("A", "B")]
        [InlineData("Y", "Z")]
        [InlineData("Z", "AA")]
        [InlineData("QB", "QC")]
        public void NewHostNameFollowsTheLast(string last, string next)
        {
            Assert.Equal(next, CommonMethod.GetNewHostName(last));
        }

        [Theory]
        [InlineData(2, "In progress")]
        [InlineData(6, "Failed")]
        [InlineData(0, "")]
        public void JobStatesAreNamed(int state, string text)
        {
            Assert.Equal(text, JobHistoryHelper.GetJobStateStr(state));
        }
    }
}
