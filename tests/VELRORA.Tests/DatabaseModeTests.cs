/*
 * Drives the program in its SQLite database mode. Each test rebuilds Config.ini and the database,
 * then opens frmMain or frmEcoMain or uses ShardBusiness, invoking timer handlers by reflection
 * instead of waiting for the timers. Results are read from labels, from the speakQueue of clips
 * and from CalledCount in the database. Called rows go from 1 to 100 once announced and from 100
 * to 200 once shown on the board, while rows at 0 stay untouched.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELRORA.Business;
using VELRORA.Views;
using Xunit;
using static VELRORA.Tests.StandIns;

namespace VELRORA.Tests
{
    [Collection("program")]
    public class DatabaseModeTests
    {
        /// <summary>
        /// The profile's opening-hours text from Database(), followed by the word the main screen
        /// adds in this mode.
        /// </summary>
        private const string Header = "Open Mon-Fri 08:00-18:00 Sat-Sun 09:00-15:00 Server";

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts from branch B001, the
        /// localhost server setting and a database holding only the profile.
        /// </summary>
        public DatabaseModeTests(StandIns standIns)
        {
            Ini();
            Database();
        }

        [Fact]
        public void MainScreenShowsOperatingTimeAndCutOff()
        {
            string header = null, title = null;
            // The watch answers true on its first look, so the labels are read once and the
            // program is then ended.
            Assert.True(Run(new string[0], form =>
            {
                header = Text(form, "labelHeader");
                title = Text(form, "labelProfileName");
                return true;
            }));
            Assert.Equal(Header, header);
            // The title joins the profile's branch name with its cutoff, 16:30 from Database().
            Assert.Equal("Sukhumvit 24 (ตัดรอบ 16:30น.)", title);
        }

        [Fact]
        public void CompactScreenShowsVersionInTitle()
        {
            string title = null;
            // The "eco" argument starts the compact screen, and the watch waits until its title
            // has been set.
            Assert.True(Run(new[] { "eco" }, form => (title = form.Text) != ""));
            Assert.Equal("Queue Display [V." + typeof(frmMain).Assembly.GetName().Version + "]", title);
        }

        [Fact]
        public void MainScreenAnnouncesCalledRowThenMarksIt()
        {
            // A042 at count 1 waits to be announced, while B007 at 0 must be ignored.
            Database(Row("A042", "3", 1), Row("B007", "1", 0));
            frmMain form = new frmMain();
            Set(form, "soundPlayThread", Holder());

            Tick(form, "timerSound_Tick");

            // The footer clip here is CYVAVO03; in FooterRotation, queue number 125 expects
            // CYVAVO06.
            Assert.Equal(Clips("A", "042", "3", "CYVAVO03"), Get<BlockingCollection<string>>(form, "speakQueue").ToArray());
            // Only the announced row moves from 1 to 100; B007 keeps 0.
            Assert.Equal("A042:100 B007:0", CalledCounts());
            Set(form, "soundPlayThread", null);
            Call(form, "StartSoundPlay", "");
            // Clearing the holder lets StartSoundPlay start a real loop over the queued clips:
            // Clips gives 8 spoken clips plus a footer, hence 9.
            Assert.True(WaitFor(() => Get<int>(form, "soundPlayCount") == 9));
        }

        [Fact]
        public void MainScreenBoardTakesAnnouncedRowsNewestOnTopAndBlinks()
        {
            // All four rows are at 100 and were called 4, 3, 2 and 1 minutes ago, so the oldest
            // call, C015, comes first.
            Database(Row("C015", "2", 100, -4), Row("A042", "3", 100, -3), Row("B007", "1", 100, -2), Row("A043", "3", 100, -1));
            DataRow first = new clsDatabase().GetQ().Rows[0];
            Assert.Equal("C015", first["QT"] + "" + first["N3"] + first["N2"] + first["N1"]);
            frmMain form = new frmMain();

            for (int i = 0; i < 4; i++)
                Tick(form, "tm_Tick");

            // Each tick takes one row and puts it on top. A043 reuses counter 3 and so replaces
            // A042, leaving three counters and an empty slot.
            Assert.Equal("3 1 2 -", Board(form, "btnCh0"));
            Assert.Equal("A043 B007 C015 -", Board(form, "btnQ_NCh0"));
            Assert.Equal("A042:200 A043:200 B007:200 C015:200", CalledCounts());
            Tick(form, "tmBring_Tick");
            // The first blink tick blanks the top number and the second restores it.
            Assert.Equal("", Text(form, "btnQ_NCh01"));
            Tick(form, "tmBring_Tick");
            Assert.Equal("A043", Text(form, "btnQ_NCh01"));
        }

        [Fact]
        public void MainScreenTellsAndEndsWhenDatabaseIsUnreachable()
        {
            string message = null;
            // Cleared so the final assertion can prove the picture was never loaded.
            clsGlobals.picture_promote_ke01 = null;
            using (Setting("SqliteDatabase", "missing.db"))
            {
                Assert.True(Run(new string[0], form =>
                {
                    // The watch closes the message box and always answers false, so Run returns
                    // true only because the program ended by itself before the deadline.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        message = Get<string>(form, "msgbox_text");
                        form.Close();
                    }
                    return false;
                }));
            }
            Assert.Equal("ไม่สามารถติดต่อฐานข้อมูลได้ กรุณาเช็ค config", message);
            Assert.Contains("TestConnection :", Log());
            // Form1_Load, which loads the picture and starts the timers, never ran.
            Assert.Null(clsGlobals.picture_promote_ke01);
        }

        [Fact]
        public void CompactScreenAnnouncesCalledRowsThenMarksThem()
        {
            Database(Row("A042", "3", 1));
            using (ShardBusiness business = new ShardBusiness())
            {
                Set(business, "soundPlayThread", Holder());
                business.GetQueue();
                Assert.Equal(Clips("A", "042", "3", "CYVAVO03"), Get<BlockingCollection<string>>(business, "speakQueue").ToArray());
            }
            Assert.Equal("A042:100", CalledCounts());
        }

        [Fact]
        public void CompactScreenBoardTakesAnnouncedRowsOnlyWhileOnline()
        {
            // Two rows at 100, called 2 and 1 minutes ago.
            Database(Row("C015", "2", 100, -2), Row("A042", "3", 100, -1));
            frmEcoMain form = new frmEcoMain();
            Tick(form, "frmEcoMain_Shown");

            // With the connectivity check pointed at an address that fails, the tick leaves the
            // board empty and the counts at 100.
            using (Setting("InternetCheckUrl", "http://127.0.0.1:5181/offline"))
                Tick(form, "timerUpdateQueue_Tick");
            Assert.Equal("- - - -", Board(form, "lbQueueChanel"));
            Assert.Equal("A042:100 C015:100", CalledCounts());

            Tick(form, "timerUpdateQueue_Tick");
            Tick(form, "timerUpdateQueue_Tick");
            // Each online tick takes one row, the oldest call first, and the newer one ends on
            // top.
            Assert.Equal("3 2 - -", Board(form, "lbchanel"));
            Assert.Equal("A042 C015 - -", Board(form, "lbQueueChanel"));
            Assert.Equal("A042:200 C015:200", CalledCounts());
        }

        [Fact]
        public void CompactScreenBlinkStopsAfterFourteenTicks()
        {
            Database(Row("A042", "3", 100));
            frmEcoMain form = new frmEcoMain();
            Tick(form, "frmEcoMain_Shown");
            Tick(form, "timerUpdateQueue_Tick");

            // Thirteen ticks leave the blink running; the fourteenth stops it with the number
            // shown.
            for (int i = 0; i < 13; i++)
                Tick(form, "timerBring_Tick");
            Assert.True(Get<Timer>(form, "timerBring").Enabled);
            Tick(form, "timerBring_Tick");

            Assert.False(Get<Timer>(form, "timerBring").Enabled);
            Assert.Equal("A042", Text(form, "lbQueueChanel1"));
        }

        /// <summary>
        /// tableQueue's three cases on both screens: a new counter goes on top, a counter shown with
        /// a new number moves to the top, a repeat keeps the order and blinks in place.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmMain), "btnCh0", "btnQ_NCh0", "CounterBlinkButton")]
        [InlineData(typeof(frmEcoMain), "lbchanel", "lbQueueChanel", "counterBlinkButton")]
        public void BoardRules(Type screen, string counters, string numbers, string blink)
        {
            Form form = (Form)Activator.CreateInstance(screen);
            if (form is frmEcoMain) Tick(form, "frmEcoMain_Shown");
            foreach (var call in new[] { "1:A001", "2:A002", "3:B001" })
                Call(form, "tableQueue", call.Split(':')[0], call.Split(':')[1]);
            Assert.Equal("3 2 1 -", Board(form, counters));

            Call(form, "tableQueue", "2", "A003");
            Assert.Equal("2 3 1 -", Board(form, counters));
            Assert.Equal("A003 B001 A001 -", Board(form, numbers));
            // The blink field holds the 1-based row to blink: the moved counter now sits in row 1.
            Assert.Equal("1", Get<string>(form, blink));

            Call(form, "tableQueue", "1", "A001");
            Assert.Equal("A003 B001 A001 -", Board(form, numbers));
            // Repeating A001 on counter 1 keeps the order, and the blink goes to row 3, where
            // counter 1 sits.
            Assert.Equal("3", Get<string>(form, blink));
        }

        /// <summary>
        /// The footer clip rotates by the queue number over the footer folder's ten clips, and falls
        /// back to EmptySound or LOWSPIN.
        /// </summary>
        [Theory]
        [InlineData("125", "soundFooter/CYVAVO06.wav")]
        [InlineData("", "EmptySound.wav")]
        [InlineData("-5", "LOWSPIN.wav")]
        public void FooterRotation(string queueNo, string clip)
        {
            using (ShardBusiness business = new ShardBusiness())
                Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "sound", clip), business.GetSoundByQueue(queueNo));
        }

        [Fact]
        public void MissingClipFallsBackToEmptySound()
        {
            using (ShardBusiness business = new ShardBusiness())
                Assert.Equal(Path.Combine(Directory.GetCurrentDirectory(), "sound", "EmptySound.wav"), business.IsSoundExist("sound/none.wav"));
        }

        /// <summary>
        /// Joins the texts of controls prefix1 to prefix4; an empty slot shows as "-".
        /// </summary>
        public static string Board(Form form, string prefix)
        {
            return string.Join(" ", Enumerable.Range(1, 4).Select(i => Text(form, prefix + i)));
        }
    }
}
