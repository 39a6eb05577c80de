// The rules the jobs rest on: how replies are cut and read, and when commands are refused.
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        readonly Session session = new Session();

        [Fact]
        public void ReplyIsParsedOnlyOnceItsLineEndHasArrived()
        {
            // Neither the bare carriage return nor the partial text completes a reply, so nothing
            // is parsed yet.
            session.Receive("TPcon0,");
            session.Receive("3\r");
            Assert.Empty(session.Values("CONTROLERS_COUNT_FB"));

            // Only the line feed ends the reply. The two fragments are then read as one line,
            // giving 3.
            session.Receive("\n");
            Assert.Equal("3", session.Last("CONTROLERS_COUNT_FB"));
        }

        [Fact]
        public void UnknownDeviceCodeLeavesTheTypeAsItWas()
        {
            session.Receive("DEV99\r\n");
            session.Receive("DEV101\r\n");

            // Across both replies the type is written once, so the reply whose code matches no
            // type writes nothing.
            Assert.Equal(new[] { "ASC3204" }, session.Values("DEVICE_TYPE$"));
        }

        [Fact]
        public void VersionAboveTheTopBitIsBetaWithThatBitTakenOff()
        {
            // 2164391939 minus 2147483648, the top bit, is 16908291, the build value. Both
            // therefore show 1.2.3, and the bit alone selects "Beta".
            session.Receive("VEupd0,2164391939\r\nTPbui0,16908291\r\n");

            Assert.Equal("Beta 1.2.3", session.Last("UPDATER_VER$"));
            Assert.Equal("Release 1.2.3", session.Last("BUILD_VER$"));
        }

        [Fact]
        public void LabelIsMissingOrEndsAtCodeZero()
        {
            // A code 0 in position 0 gives "No label". The later 65 writes nothing, since the
            // label has already ended.
            session.Receive("LBOut2,0,0\r\nLBOut2,1,65\r\n");
            Assert.Equal(new[] { "No label" }, session.Values("OUTPUT_NAME_FB[3]"));

            // The label stops at the first 0, so the trailing zeros leave "Hi" as it was.
            session.Receive("LBOut2,0,72\r\nLBOut2,1,105\r\nLBOut2,2,0\r\nLBOut2,3,0\r\n");
            Assert.Equal("Hi", session.Last("OUTPUT_NAME_FB[3]"));
        }

        [Fact]
        public void TogglesAreRefusedBeforeARefreshAndForAScreenNotEnabled()
        {
            // Before any refresh each toggle writes the not-initialized message and sends nothing.
            session.Push("AUTO_SCREEN_LIST_TOGGLE");
            session.Push("SCREEN_INTO_LIST_TOGGLE", 1);
            Assert.Empty(session.Sent);
            Assert.Equal(new[] { "Module general not initialized", "Module general not initialized" }, session.Values("MESSAGE_TXT[1]"));

            session.Push("REFRESH_ALL");
            int sent = session.Sent.Count;
            // Screen 4 is index 3, which the refresh left not enabled. No write is added, only the
            // message.
            session.Push("SCREEN_INTO_LIST_TOGGLE", 4);
            Assert.Equal(sent, session.Sent.Count);
            Assert.Equal("Screen not available or not enable", session.Last("MESSAGE_TXT[1]"));
        }
    }
}
