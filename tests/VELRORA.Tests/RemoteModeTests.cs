using System;
using System.Collections.Concurrent;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using static VELRORA.Tests.StandIns;

namespace VELRORA.Tests
{
    [Collection("program")]
    public class RemoteModeTests
    {
        public RemoteModeTests(StandIns standIns)
        {
            standIns.RestartServer();
            Ini("R001", "");
        }

        /// <summary>
        /// The server's entry of the branch's queue type with that RunningId.
        /// </summary>
        private static JToken Entry(string branch, string types, int runningId)
        {
            JObject state = JObject.Parse(new WebClient().DownloadString("http://127.0.0.1:5181/state"));
            // Picks, under queues, the branch's element whose Types matches, then its
            // Running_queue element with that RunningId; SelectToken answers null when nothing
            // matches.
            return state.SelectToken("queues." + branch + "[?(@.Types == '" + types + "')].Running_queue[?(@.RunningId == " + runningId + ")]");
        }

        [Fact]
        public void MainScreenStartsFromFeaturesAndProfile()
        {
            string header = null, title = null;
            int[] intervals = null;
            Assert.True(Run(new string[0], form =>
            {
                header = Text(form, "labelHeader");
                title = Text(form, "labelProfileName");
                intervals = new[] { Get<Timer>(form, "timer1").Interval, Get<Timer>(form, "timerSound").Interval };
                return true;
            }));
            Assert.Equal("Mon-Fri 08:00-18:00 Serverless", header);
            Assert.Equal("Remote Branch (ตัดรอบ 17:00น.)", title);
            // Both polls run every 3000 ms once the features and profile are loaded.
            Assert.Equal(new[] { 3000, 3000 }, intervals);
        }

        [Fact]
        public void MainScreenAnnouncesHighestCutEntryThenReportsIt()
        {
            frmMain form = new frmMain();
            Set(form, "soundPlayThread", Holder());

            Tick(form, "timerSound_Tick");

            // One tick announces entry 7 only: its clips are queued and its DisplayCall is
            // reported, while entry 8 is left for a later tick.
            Assert.Equal(Clips("A", "007", "2", "CYVAVO08"), Get<BlockingCollection<string>>(form, "speakQueue").ToArray());
            Assert.True((bool)Entry("R001", "lessfivebox", 7)["DisplayCall"]);
            Assert.False((bool)Entry("R001", "lessfivebox", 8)["DisplayCall"]);
        }

        /// <summary>
        /// Entry 6 is shown already and entry 7 not yet announced, so only easyship 42 goes on the
        /// board; once 7 is announced it follows.
        /// </summary>
        [Fact]
        public void MainScreenBoardTakesAnnouncedEntriesThenReportsThem()
        {
            frmMain form = new frmMain();

            Tick(form, "tm_Tick");
            Assert.Equal("E042 - - -", DatabaseModeTests.Board(form, "btnQ_NCh0"));
            // The board entry is reported at once through DisplayShow.
            Assert.True((bool)Entry("R001", "easyship", 42)["DisplayShow"]);

            Set(form, "soundPlayThread", Holder());
            Tick(form, "timerSound_Tick");
            Tick(form, "tm_Tick");
            // The newly announced lessfivebox 7 on counter 2 goes on top of easyship 42 on counter
            // 3.
            Assert.Equal("2 3 - -", DatabaseModeTests.Board(form, "btnCh0"));
            Assert.Equal("A007 E042 - -", DatabaseModeTests.Board(form, "btnQ_NCh0"));
            Assert.True((bool)Entry("R001", "lessfivebox", 7)["DisplayShow"]);
        }

        /// <summary>
        /// easyship is E without QueueServerlessV2 (R001) and falls to A with it (R002), where
        /// lessfivebox becomes B.
        /// </summary>
        [Theory]
        [InlineData("R001", "E042 - - -")]
        [InlineData("R002", "A042 B007 - -")]
        public void LetterFollowsQueueServerlessV2(string branch, string board)
        {
            // Overrides the constructor's R001 before the form is built.
            Ini(branch, "");
            frmMain form = new frmMain();

            Tick(form, "tm_Tick");

            Assert.Equal(board, DatabaseModeTests.Board(form, "btnQ_NCh0"));
        }

        [Fact]
        public void FailedQueueCallLeavesScreenRunning()
        {
            frmMain form = new frmMain();
            Ini("R404", "");

            Tick(form, "tm_Tick");
            Tick(form, "timerSound_Tick");

            Assert.Equal("- - - -", DatabaseModeTests.Board(form, "btnQ_NCh0"));
            Assert.True(Get<Timer>(form, "timer1").Enabled);
            // The failed poll leaves both timers running at their normal interval.
            Assert.Equal(3000, Get<Timer>(form, "timer1").Interval);
            Assert.True(Get<Timer>(form, "timerSound").Enabled);
            Assert.Contains("QueueService.GetQueue : The remote server returned an error: (404) Not Found.", Log());
        }

        /// <summary>
        /// R003 has no profile, so the constructor returns early; its lessfivebox 5 is still heard.
        /// </summary>
        [Fact]
        public void MainScreenAnnouncesWithoutProfile()
        {
            Ini("R003", "");
            frmMain form = new frmMain();

            Tick(form, "timerSound_Tick");

            // The nine clips of entry 5 are played even though the constructor stopped early.
            Assert.True(WaitFor(() => Get<int>(form, "soundPlayCount") == 9));
        }

        /// <summary>
        /// R003's queue type "parcel" is unknown, so each poll fails; its timer keeps one handler.
        /// </summary>
        [Theory]
        [InlineData("tm_Tick", "timer1")]
        [InlineData("timerSound_Tick", "timerSound")]
        public void FailedPollKeepsOneHandler(string handler, string timer)
        {
            Ini("R003", "");
            frmMain form = new frmMain();

            Tick(form, handler);

            // Reads the Tick delegate field to check that the handler was not added again after
            // the failure.
            Assert.Single(Get<EventHandler>(Get<Timer>(form, timer), "Tick").GetInvocationList());
        }
    }
}
