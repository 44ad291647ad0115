using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxAXVLC;
using Xunit;
using static VELRORA.Tests.StandIns;

namespace VELRORA.Tests
{
    [Collection("program")]
    public class PromotionTests : IDisposable
    {
        private readonly string temp = Path.Combine(Application.StartupPath, "Temp");
        private readonly string exeConfig = Path.Combine(Bin, "VELRORA.exe.config");
        private readonly string exeConfigText;

        public PromotionTests(StandIns standIns)
        {
            Ini();
            Database();
            exeConfigText = File.ReadAllText(exeConfig);
        }

        public void Dispose()
        {
            if (Directory.Exists(temp)) Directory.Delete(temp, true);
            File.WriteAllText(exeConfig, exeConfigText);
        }

        [Fact]
        public void VideosOfWantedVersionAreDownloadedListedAndPlayed()
        {
            // Config.ini asks for 1.0.0, the version whose objects StandIns put in the bucket.
            Ini(videoVersion: "1.0.0");
            Directory.CreateDirectory(temp);
            string[] listed = null;
            AxVLCPlugin2 player = null;
            Assert.True(Run(new string[0], form =>
            {
                listed = Get<ListBox>(form, "listBox1").Items.Cast<string>().ToArray();
                player = Get<AxVLCPlugin2>(form, "axVLCPlugin21");
                return true;
            }));

            // other.txt, also in the bucket, is not listed; only the two .mp4 objects are.
            Assert.Equal(new[] { "promotion1.mp4", "promotion2.mp4" }, listed.OrderBy(n => n));
            Assert.Equal(listed.Select(n => "file:///" + Path.Combine(temp, n)), player.playlist.items);
            Assert.Equal(0, player.playlist.currentItem);
            Assert.Equal(100, player.audio.volume);
            // The downloaded file holds the body StandIns uploaded for that key.
            Assert.Equal("placeholder promotion1.mp4", File.ReadAllText(Path.Combine(temp, "promotion1.mp4")));
            Assert.Contains("<add key=\"VIDEO_VERSION\" value=\"1.0.0\" />", File.ReadAllText(exeConfig));
            // After the download, both VELRORA.exe.config and Config.ini record the new version.
            Assert.Equal("1.0.0", new clsIniHelper().ReadIniString("QUEUE", "RELEASE_VIDEO_VERSION"));
        }

        [Fact]
        public void NoDownloadWhenVersionIsUnchanged()
        {
            Directory.CreateDirectory(temp);

            // Config.ini keeps the default 0.0.0, so nothing is fetched and the program's config
            // stays byte for byte the same.
            new clsFunction().GetQDisplayVideoFromS3(temp);

            Assert.Empty(Directory.GetFiles(temp));
            Assert.Equal(exeConfigText, File.ReadAllText(exeConfig));
        }

        [Fact]
        public void PlaylistMovesToNextAndWrapsToFirst()
        {
            Directory.CreateDirectory(temp);
            File.WriteAllText(Path.Combine(temp, "a.mp4"), "a");
            File.WriteAllText(Path.Combine(temp, "b.mp4"), "b");
            List<int> played = new List<int>();
            bool listShown = true;
            Assert.True(Run(new string[0], form =>
            {
                AxVLCPlugin2 player = Get<AxVLCPlugin2>(form, "axVLCPlugin21");
                played.Add(player.playlist.currentItem);
                for (int i = 0; i < 2; i++)
                {
                    // Two end-of-media events move the playlist 0 to 1, then wrap 1 back to 0.
                    Call(form, "axVLCPlugin21_MediaPlayerEndReached", player, EventArgs.Empty);
                    played.Add(player.playlist.currentItem);
                }
                listShown = Get<ListBox>(form, "listBox1").Visible;
                return true;
            }));

            Assert.Equal(new[] { 0, 1, 0 }, played);
            Assert.False(listShown);
        }

        [Fact]
        public void VolumeDropsWhileAnnouncing()
        {
            Database(Row("A042", "3", 1));
            frmMain form = new frmMain();
            AxVLCPlugin2 player = Get<AxVLCPlugin2>(form, "axVLCPlugin21");
            // A pipe goes first, so the announcement thread waits in it, inside PlaySync, until the
            // test copies a clip in, however fast the machine plays.
            string held = Path.Combine(Bin, "held.wav");
            File.Delete(held);
            // Creating the pipe needs mkfifo, so this test runs only where that command exists.
            Process.Start("mkfifo", "\"" + held + "\"").WaitForExit();
            try
            {
                // The held clip is queued first, then the tick adds A042's nine clips, so the
                // count of ten means all of them played.
                Call(form, "queueAndPlay", held);
                Tick(form, "timerSound_Tick");
                Assert.True(WaitFor(() =>
                {
                    Tick(form, "timerAdjustSound_Tick");
                    // The adjust timer is ticked inside the poll because the test invokes handlers
                    // instead of running timers.
                    return player.audio.volume == 20;
                }));
                // Copying the clip into the pipe releases the waiting reader; the process is not
                // awaited, since the next poll covers it.
                Process.Start("cp", "\"" + Path.Combine(Bin, "sound", "KE_Please.wav") + "\" \"" + held + "\"");
                Assert.True(WaitFor(() =>
                {
                    Tick(form, "timerAdjustSound_Tick");
                    return Get<int>(form, "soundPlayCount") == 10 && player.audio.volume == 100;
                }));
            }
            finally
            {
                File.Delete(held);
            }
        }

        [Fact]
        public void PromotionPictureComesFromItsAddress()
        {
            System.Drawing.Size size = default;
            Assert.True(Run(new string[0], form => (size = Get<PictureBox>(form, "pictureBox1").Image.Size) != default));
            // 320 by 180 is the size of the picture served at the configured address.
            Assert.Equal(new System.Drawing.Size(320, 180), size);
        }

        [Fact]
        public void PromotionPictureFallsBackToBuiltIn()
        {
            // A missing picture at the address makes the program keep the built-in 16 by 16 image.
            using (Setting("PromotionPictureUrl", "http://127.0.0.1:5181/none.png"))
                new clsFunction().LoadPictureBoxFromWeb();

            Assert.Equal(new System.Drawing.Size(16, 16), clsGlobals.picture_promote_ke01.Size);
        }

        [Fact]
        public void CloseButtonEndsProgram()
        {
            Assert.True(Run(new string[0], form =>
            {
                Get<Button>(form, "btnClose").PerformClick();
                // The watch answers false, so Run succeeds only if the click ends the program
                // before the deadline.
                return false;
            }));
        }
    }
}
