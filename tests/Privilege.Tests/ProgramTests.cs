/*
 * Runs the built program as a child process behind the portal stub proxy and checks what it shows
 * and what it leaves in the registry. Registry values are written with Write so the child can see
 * them, and read with Read so values the child wrote are seen.
 */
using System;
using System.Diagnostics;
using Xunit;
using static Privilege.Tests.Helpers;

namespace Privilege.Tests
{
    public class ProgramTests
    {
        const string MessageKey = @"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\MessageCenter\privilege";

        [Fact]
        public void Start_ClearsUpdate_AsksOnUnsignedFiles_CancelExitsAndOkOpensTheWindow()
        {
            using (Portal portal = new Portal())
            {
                // Setting the flag to 1 first is what makes the later read of 0 show that the run
                // itself cleared it.
                Write(UpdateKey, "update", 1);
                Write(PrivilegeKey, "St", "ST-alice");
                using (Process cancelled = Start("", portal.Proxy))
                {
                    // Escape cancels the signature check window; the program is expected to end on
                    // its own with code 0.
                    Press(WaitForWindow("特权 - 签名校验"), "Escape");
                    Assert.True(cancelled.WaitForExit(20000));
                    Assert.Equal(0, cancelled.ExitCode);
                }
                Assert.Equal(0, Read(UpdateKey, "update"));

                using (Process accepted = Start("", portal.Proxy))
                {
                    Press(WaitForWindow("特权 - 签名校验"), "Return");
                    // After Return, the main window must appear while the process keeps running,
                    // so the test has to kill it.
                    Assert.NotNull(WaitForWindow("特权"));
                    Assert.False(accepted.HasExited);
                    accepted.Kill();
                }
            }
        }

        [Fact]
        public void Notice_WritesTheNoticeAndExits_WritesNothingWithoutAServer()
        {
            Write(MessageKey, "MessageTitle", "old");
            using (Portal portal = new Portal())
            {
                // No portal listens at this proxy address, so every request fails.
                using (Process none = Start("notice", "http://127.0.0.1:1"))
                {
                    Assert.True(none.WaitForExit(20000));
                    Assert.Equal(0, none.ExitCode);
                }
                // The old title survives, which shows a failed fetch writes nothing and still
                // exits with 0.
                Assert.Equal("old", Read(MessageKey, "MessageTitle"));

                using (Process notice = Start("notice", portal.Proxy))
                {
                    Assert.True(notice.WaitForExit(20000));
                    Assert.Equal(0, notice.ExitCode);
                }
            }
            // These reads come after the portal is gone; they only read values the second run
            // already stored.
            Assert.Equal("签到送金币活动开始啦", Read(MessageKey, "MessageTitle"));
            Assert.Equal("EvritraPrivilege.exe", Read(MessageKey, "Command"));
            Assert.Equal("a1", Read(PrivilegeKey, "taskid"));
            Assert.Equal(1, Read(UpdateKey, "update"));
            long expired = Convert.ToInt64(Read(MessageKey, "Expired"));
            // Expired is expected about one day ahead: 86400 seconds is 24 hours, and the lower
            // bound of 86000 leaves 400 seconds for the run and the reads.
            Assert.InRange(expired - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 86000, 86400);
        }
    }
}
