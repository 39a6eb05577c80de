// One test for each job of the module, driven as the example drives it.
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        readonly Session session = new Session();

        [Fact]
        public void FullRefreshQueriesEverythingAndFillsTheFeedback()
        {
            session.Push("REFRESH_ALL");

            // The first nine writes are the single queries, in the order the refresh sends them.
            // Assert.Equal on the list also checks that order, so reordering the refresh steps
            // fails this test.
            List<string> expected = new List<string> { @"?\n", @"PCdgs\n", @"0,TPcon\n", @"0,\n", @"0,VEupd\n", @"0,TPbui\n", @"0,TPver\n", @"SPtsl\n", @"SPslu\n" };
            // Device indexes run from 0 to 7 here, while the matching feedback arrays are read
            // 1-based below.
            expected.AddRange(Enumerable.Range(0, 8).Select(n => n + @",SPscl\n"));
            expected.AddRange(Enumerable.Range(0, 8).Select(n => n + @",SPise\n"));
            // Each output's 16 label-character queries, positions 0 to 15, are joined into one
            // string, so each output is a single entry in Sent rather than sixteen.
            expected.AddRange(Enumerable.Range(0, 8).Select(n => string.Concat(Enumerable.Range(0, 16).Select(p => n + "," + p + @",LBOut\n"))));
            expected.AddRange(Enumerable.Range(0, 8).Select(n => n + @",OUihc\n"));
            Assert.Equal(expected, session.Sent);

            // Only log lines starting with these prefixes are kept, so the check sees the progress
            // signals in order and ignores the ordinary feedback lines between them.
            string[] progress = { "REFRESH_IN_PROGRESS_FB = ", "MESSAGE_TXT[1] = ", "NEXT_MODULE_REFRESH_OS = " };
            // The busy flag rises first and falls last, around the two messages and the
            // next-module pulse, which goes to 1 and then back to 0.
            Assert.Equal(new[]
            {
                "REFRESH_IN_PROGRESS_FB = 1",
                "MESSAGE_TXT[1] = Module general initializing",
                "MESSAGE_TXT[1] = Module general initialized",
                "NEXT_MODULE_REFRESH_OS = 1",
                "NEXT_MODULE_REFRESH_OS = 0",
                "REFRESH_IN_PROGRESS_FB = 0",
            }, session.Log.Where(line => progress.Any(line.StartsWith)));

            Assert.Equal("NXT1604-4K", session.Last("DEVICE_TYPE$"));
            Assert.Equal("255", session.Last("LIVECORE_STATUS_FB"));
            Assert.Equal("2", session.Last("CONTROLERS_COUNT_FB"));
            Assert.Equal("Release 1.2.3", session.Last("UPDATER_VER$"));
            Assert.Equal("Beta 1.1.4", session.Last("BUILD_VER$"));
            Assert.Equal("02.03.04", session.Last("CMD_SET_VER$"));
            Assert.Equal("1", session.Last("AUTO_SCREEN_LIST_FB[1]"));
            Assert.Equal("1", session.Last("SCREEN_INTO_LIST_FB[3]"));
            Assert.Equal("3", session.Last("NB_SCREEN_AVAILABLE_FB"));
            // Feedback index 1 holds output 0's label. Index 4 shows the text used when output 3
            // has no label.
            Assert.Equal("Stage left", session.Last("OUTPUT_NAME_FB[1]"));
            Assert.Equal("No label", session.Last("OUTPUT_NAME_FB[4]"));
            Assert.Equal("1", session.Last("OUTPUT_HDCP_STATE_FB[1]"));
        }

        [Fact]
        public void DeviceTypeComesFromTheTypeCode()
        {
            session.Push("TYPE_RQ_PB");

            // The request is the bare "?" query. The device type is derived from the code in its
            // reply, not copied from it.
            Assert.Equal(new[] { @"?\n" }, session.Sent);
            Assert.Equal("NXT1604-4K", session.Last("DEVICE_TYPE$"));
        }

        [Fact]
        public void CommandSetVersionIsShownAsSent()
        {
            session.Push("CMD_SET_VER_RQ_PB");

            Assert.Equal(new[] { @"0,TPver\n" }, session.Sent);
            Assert.Equal("02.03.04", session.Last("CMD_SET_VER$"));
        }

        [Fact]
        public void UpdaterAndBuildVersionsAreAskedInOneWrite()
        {
            session.Push("UPDATER_VER_RQ_PB");

            // Both queries go out in one write, so Sent holds one entry with two line ends.
            Assert.Equal(new[] { @"0,VEupd\n0,TPbui\n" }, session.Sent);
            Assert.Equal("Release 1.2.3", session.Last("UPDATER_VER$"));
            Assert.Equal("Beta 1.1.4", session.Last("BUILD_VER$"));
        }

        [Fact]
        public void ControllersCountIsShown()
        {
            session.Push("CONTROLERS_COUNT_RQ_PB");

            Assert.Equal(new[] { @"0,TPcon\n" }, session.Sent);
            Assert.Equal("2", session.Last("CONTROLERS_COUNT_FB"));
        }

        [Fact]
        public void PowerCommandsAreSent()
        {
            session.Push("SHUTDOWN_PB");
            session.Push("SLEEP_PB");
            session.Push("REBOOT_PB");

            // Shutdown and sleep share the PCsht command and differ only by the leading digit, 1
            // or 2. Reboot uses PCreb.
            Assert.Equal(new[] { @"0,1PCsht\n", @"0,2PCsht\n", @"0,1PCreb\n" }, session.Sent);
        }

        [Fact]
        public void ListTakeFeedbackFollowsTheReply()
        {
            session.Push("LIST_TAKE_PB");

            Assert.Equal(new[] { @"1SPtsl\n" }, session.Sent);
            Assert.Equal("1", session.Last("LIST_TAKE_FB[1]"));
        }

        [Fact]
        public void AutoScreenListToggleSendsTheOppositeOfItsFeedback()
        {
            // The refresh is needed first, because toggles are refused until then.
            session.Push("REFRESH_ALL");

            // After the refresh AUTO_SCREEN_LIST_FB[1] is 1, so the toggle sends 0. The second
            // toggle reads that 0 and sends 1.
            session.Push("AUTO_SCREEN_LIST_TOGGLE");
            Assert.Equal(@"0SPslu\n", session.Sent.Last());
            Assert.Equal("0", session.Last("AUTO_SCREEN_LIST_FB[1]"));

            session.Push("AUTO_SCREEN_LIST_TOGGLE");
            Assert.Equal(@"1SPslu\n", session.Sent.Last());
            Assert.Equal("1", session.Last("AUTO_SCREEN_LIST_FB[1]"));
        }

        [Fact]
        public void ScreenIntoListToggleSendsTheOppositeOfItsFeedback()
        {
            session.Push("REFRESH_ALL");

            // The argument is a 1-based screen number, and the command carries it 0-based. Screen
            // 1 was in the list, so 0 is sent. Screen 2 was not, so 1 is sent.
            session.Push("SCREEN_INTO_LIST_TOGGLE", 1);
            Assert.Equal(@"0,0SPscl\n", session.Sent.Last());
            Assert.Equal("0", session.Last("SCREEN_INTO_LIST_FB[1]"));

            session.Push("SCREEN_INTO_LIST_TOGGLE", 2);
            Assert.Equal(@"1,1SPscl\n", session.Sent.Last());
            Assert.Equal("1", session.Last("SCREEN_INTO_LIST_FB[2]"));
        }

        [Fact]
        public void EnabledScreensAreCounted()
        {
            // Two replies enable screens 0 and 5, giving a count of 2. Disabling screen 0 drops it
            // to 1, so the count follows the current state of each screen, not the number of
            // replies.
            session.Receive("SPise0,1\r\nSPise5,1\r\n");
            Assert.Equal("2", session.Last("NB_SCREEN_AVAILABLE_FB"));

            session.Receive("SPise0,0\r\n");
            Assert.Equal("1", session.Last("NB_SCREEN_AVAILABLE_FB"));
        }

        [Fact]
        public void OutputLabelIsBuiltOneCharacterALine()
        {
            // Codes 72 and 105 are "H" and "i". Every character reply rewrites the feedback with
            // the label so far, so two values appear.
            session.Receive("LBOut1,0,72\r\nLBOut1,1,105\r\n");

            Assert.Equal(new[] { "H", "Hi" }, session.Values("OUTPUT_NAME_FB[2]"));
        }

        [Fact]
        public void OutputHdcpStateLandsOnItsOutput()
        {
            // Output 3 in the reply lands on feedback index 4.
            session.Receive("OUihc3,1\r\n");

            Assert.Equal("1", session.Last("OUTPUT_HDCP_STATE_FB[4]"));
        }

        [Fact]
        public void StatusReturningToReadyRefreshesOnce()
        {
            string pulse = "REFRESH_ALL_BY_MACHINE_STATUS_OS = 1";
            // A ready status with no earlier non-ready one triggers no refresh.
            session.Receive("PCdgs255\r\n");
            Assert.DoesNotContain(pulse, session.Log);

            session.Receive("PCdgs0\r\n");
            Assert.Equal("0", session.Last("LIVECORE_STATUS_FB"));
            // Going from 0 back to 255 pulses the refresh once. WaitForRefresh lets it finish, and
            // a further 255 while already ready does not pulse again.
            session.Receive("PCdgs255\r\n");
            session.WaitForRefresh();
            session.Receive("PCdgs255\r\n");

            Assert.Single(session.Log, pulse);
            // The triggered refresh starts with the same "?" query as a manual one.
            Assert.Equal(@"?\n", session.Sent.First());
            Assert.Equal("Module general initialized", session.Last("MESSAGE_TXT[1]"));
        }
    }
}
