/*
 * Drives the alert rules through the monitor's two entry points and judges each case by how many
 * mails the in-test SMTP server received. Operate feeds one client record to the single-operation
 * check, while AddHistory followed by Tick seeds HISTORY rows and runs one monitor pass. Every
 * case starts from the base class's emptied ALERT table and mail list, so the expected count is
 * one or zero. A second class checks the report mail's size text and the daily timer's interval
 * under the invariant culture.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Renralio.Deviceshield.Alerts;
using Xunit;

namespace Renralio.Deviceshield.SystemService.Tests
{
    /// <summary>
    /// The rules the alerts rest on, through the monitor's entry points: a record reported by a
    /// client, a tick of the monitor.
    /// </summary>
    public class AlertRuleTests : ServiceTest
    {
        /// <summary>
        /// The rows expect size comparisons to be strictly greater: 2049 against 2048 mails, while
        /// 2048 itself and a negative size do not. Definition lists split on both ';' and ',' and
        /// skip empty entries. They match whole entries only, so 'docx' misses 'doc'. Entries are
        /// not trimmed, so ' plans.doc', with its leading space, does not match 'plans.doc'.
        /// </summary>
        [Theory]
        [InlineData(AlertType.FileSizeUpExceeded, "2048", "f.doc", "doc", "2049", true)]
        [InlineData(AlertType.FileSizeUpExceeded, "2048", "f.doc", "doc", "2048", false)]
        [InlineData(AlertType.FileSizeUpExceeded, "2048", "f.doc", "doc", "-5000", false)]
        [InlineData(AlertType.FileExtMatch, "doc;xls,,pdf", "f.xls", "xls", "1", true)]
        [InlineData(AlertType.FileExtMatch, "doc;xls", "f.docx", "docx", "1", false)]
        [InlineData(AlertType.FileNameMatch, "secret.txt,plans.doc", "plans.doc", "doc", "1", true)]
        [InlineData(AlertType.FileNameMatch, "secret.txt, plans.doc", "plans.doc", "doc", "1", false)]
        public void NumbersCompareGreaterAndDefinitionListsMatchWholeEntries(AlertType type, string comparison, string file, string ext, string size, bool mails)
        {
            // The alert covers the whole network, so only the comparison text decides whether the
            // record trips it.
            AddAlert(type, AlertScope.EntireNetwork, "", comparison);

            // Flags "0" and a local-to-removable summary, from the test's own user on ENG01, so
            // the alert's type and comparison are what vary between rows.
            Operate(this.User, "ENG01", file, ext, size, "Local to Removable Copy", "0");

            Assert.Equal(mails ? 1 : 0, Smtp.Mails().Count);
        }

        /// <summary>
        /// A threshold of 0 lets any 4096-byte copy exceed it, so only the summary's direction
        /// decides: the Up alert expects a local-to-removable copy, the Down alert a
        /// removable-to-local one.
        /// </summary>
        [Theory]
        [InlineData(AlertType.FileSizeUpExceeded, "Local to Removable Copy", true)]
        [InlineData(AlertType.FileSizeUpExceeded, "Removable to Local Copy", false)]
        [InlineData(AlertType.FileSizeDownExceeded, "Removable to Local Copy", true)]
        [InlineData(AlertType.FileSizeDownExceeded, "Local to Removable Copy", false)]
        public void SizeAlertsTakeOnlyCopiesInTheirDirection(AlertType type, string summary, bool mails)
        {
            AddAlert(type, AlertScope.EntireNetwork, "", "0");

            Operate(this.User, "ENG01", "f.doc", "doc", "4096", summary, "0");

            Assert.Equal(mails ? 1 : 0, Smtp.Mails().Count);
        }

        /// <summary>
        /// The rows expect flag values 1 and 2 both to count as blocked and 0 as allowed. A mail
        /// needs both rows on the counted side, since one matching row does not exceed the
        /// threshold of 1.
        /// </summary>
        [Theory]
        [InlineData(AlertType.NumAllowedExceeded, 0, 0, true)]
        [InlineData(AlertType.NumAllowedExceeded, 0, 1, false)]
        [InlineData(AlertType.NumBlockedExceeded, 1, 2, true)]
        [InlineData(AlertType.NumBlockedExceeded, 0, 1, false)]
        public void AllowedAndBlockedCountsTakeTheHistoryFlags(AlertType type, int firstFlags, int secondFlags, bool mails)
        {
            AddHistory(DateTime.Now.AddMinutes(-2), this.User, "ENG01", 10, "Local to Removable Copy", firstFlags);
            AddHistory(DateTime.Now.AddMinutes(-1), this.User, "ENG01", 10, "Local to Removable Copy", secondFlags);
            // Both history rows lie one and two minutes back, inside the 30 passed as pastMinutes,
            // so the count is two or one depending on the flags.
            AddAlert(type, AlertScope.User, this.User, "1", 30, 30);

            // Mails is read with no wait, so the test expects the pass to have sent any mail
            // before it returns.
            Tick();

            Assert.Equal(mails ? 1 : 0, Smtp.Mails().Count);
        }

        [Theory]
        [InlineData(AlertScope.User, "alice", "alice", "ENG01", true)]
        [InlineData(AlertScope.User, "alice", "Alice", "ENG01", false)]
        [InlineData(AlertScope.Group, "Engineering", "alice", "ENG01", true)]
        [InlineData(AlertScope.Group, "Staff", "bob", "ENG01", true)]
        [InlineData(AlertScope.Group, "Engineering", "carol", "ENG01", false)]
        [InlineData(AlertScope.Computer, "FINANCE37", "carol", "FINANCE37", true)]
        [InlineData(AlertScope.Computer, "FINANCE37", "carol", "ENG01", false)]
        public void ScopesMatchTheRecordsUserGroupsOrComputer(AlertScope scope, string scopeValue, string user, string asset, bool mails)
        {
            // The record's extension always matches this alert, which leaves scope as the only
            // rule that decides.
            AddAlert(AlertType.FileExtMatch, scope, scopeValue, "xls");

            Operate(user, asset, "f.xls", "xls", "1", "Local to Removable Copy", "0");

            Assert.Equal(mails ? 1 : 0, Smtp.Mails().Count);
        }
    }

    /// <summary>
    /// The report mail's size text and timing.
    /// </summary>
    public class ReportMailRuleTests
    {
        /// <summary>
        /// This class does not derive from ServiceTest, so it sets the invariant culture itself;
        /// the expected texts use '.' as the decimal separator.
        /// </summary>
        public ReportMailRuleTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// 1536 bytes is 1.5 KB. 1234567 / 1048576 is about 1.1774, shown as '1.17 MB', so the
        /// value is cut to two decimals rather than rounded. 5368709120 is 5 × 1024³, which reads
        /// '5 GB'.
        /// </summary>
        [Theory]
        [InlineData(0L, "0 KB")]
        [InlineData(1024L, "0 KB")]
        [InlineData(1536L, "1.5 KB")]
        [InlineData(1234567L, "1.17 MB")]
        [InlineData(5368709120L, "5 GB")]
        [InlineData(32212254720L, "30 GB")]
        public void FileSizesReadInTheLargestWholeUnit(long size, string text)
        {
            Assert.Equal(text, EmailController.GetFileSizeAsString(size));
        }

        [Fact]
        public void ReportTimerIsSetForTheNextNineOClock()
        {
            EmailController controller = new EmailController();
            controller.ConfigureTimer();
            DateTime now = DateTime.Now;

            // The timer is private, so reflection reads the dailyTimer field.
            System.Timers.Timer timer = (System.Timers.Timer)typeof(EmailController).GetField("dailyTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);

            // Before 9:00 the target is today at 9:00; from 9:00 on it is tomorrow's, the date
            // plus 33 hours. For example, at 14:30 the interval should come to 18.5 hours.
            DateTime nextNine = now.Date.AddHours(now.Hour >= 9 ? 33 : 9);
            // The clock is read after ConfigureTimer, so the two-second margin on each side
            // absorbs the gap between the two readings.
            Assert.InRange(now.AddMilliseconds(timer.Interval), nextNine.AddSeconds(-2), nextNine.AddSeconds(2));
        }
    }
}
