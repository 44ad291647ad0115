/*
 * Announces pending queue calls as a chain of .wav clips. GetQueue reads the call rows from the
 * database and builds, for each row, an ordered list of clip paths. It hands that list to
 * queueAndPlay and then calls CallCompUpdateCallQueue with the row's QueueNo. queueAndPlay pushes
 * the clips that exist on disk into speakQueue, the only state shared with the player thread.
 * StartSoundPlay keeps one background thread running SoundPlayerLoop, which plays the clips one
 * after another in the order they were added, and Dispose closes the queue to new clips.
 */
using VELRORA.Model;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Media;
using BusCom;

namespace VELRORA.Business
{
    class ShardBusiness : IDisposable
    {
        /// <summary>
        /// Set on the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Producer/consumer hand-off: the caller's thread adds paths and SoundPlayerLoop takes
        /// them in insertion order, so the add order is the spoken order.
        /// </summary>
        private BlockingCollection<string> speakQueue = new BlockingCollection<string>();
        /// <summary>
        /// Its token is passed to GetConsumingEnumerable; cancelling it would end the player loop
        /// through an exception that the loop logs.
        /// </summary>
        CancellationTokenSource cancelSoundPlay = new CancellationTokenSource();

        Thread soundPlayThread;
        /// <summary>
        /// Incremented on the player thread after each finished clip.
        /// </summary>
        int soundPlayCount = 0;

        private LogFile vLog = new LogFile();
        private DBHelper vDb = new DBHelper();
        private Converter vConv = new Converter();
        private clsDatabase vDatabase = new clsDatabase();
        private clsFunction vFunction = new clsFunction();

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The player thread plays what is already queued, then ends.
                    speakQueue.CompleteAdding();
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Builds a display table of four placeholder rows, each with "-" in both CalledBy and
        /// QueueNo.
        /// </summary>
        public DataTable genDataTableQueue()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("CalledBy");
            dt.Columns.Add("QueueNo");
            DataRow dr;
            for (int i = 0; i < 4; i++)
            {
                dr = dt.NewRow();
                dr["CalledBy"] = "-";
                dr["QueueNo"] = "-";
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Returns once every row's clips are queued, not once they have been heard, because
        /// playback continues on the player thread. A null table from GetCallQueue means nothing is
        /// announced or updated.
        /// </summary>
        public void GetQueue()
        {
            // This local clsDatabase shadows the DBHelper field vDb, so both the read and the
            // per-row update go through it, and it is disposed after the loop.
            using (clsDatabase vDb = new clsDatabase())
            {
                DataTable dt = vDb.GetCallQueue();
                string cn = vFunction.get_counter();
                string ka = vFunction.get_ka();
                // Row index kept in step with the foreach, because GetDataRow reads by table and
                // index rather than from dr.
                int ii = 0;
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        var loc = new List<string>();
                        string soundGuide = Directory.GetCurrentDirectory() + @"\sound\KE_Please.wav";
                        string calledBy = vFunction.GetDataRow(dt, ii, "CalledBy");
                        string queueNo = vFunction.GetDataRow(dt, ii, "QueueNo");
                        var queueType = vFunction.GetQueuetype(vFunction.GetDataRow(dt, ii, "QT")); // เลือกชนิดเสียง ฝ่ายพัฒนา ใครในฝ่ายพิมพ์เลขคิว 
                        var sndNum1 = vFunction.GetNumberSound(vFunction.GetDataRow(dt, ii, "N1"));
                        var sndNum2 = vFunction.GetNumberSound(vFunction.GetDataRow(dt, ii, "N2"));
                        var sndNum3 = vFunction.GetNumberSound(vFunction.GetDataRow(dt, ii, "N3"));
                        var sndCounter = vFunction.GetNumberSound(vFunction.GetDataRow(dt, ii, "CalledBy"));

                        // The digits are joined as N3+N2+N1, the same order they are spoken. With
                        // N3 "1", N2 "2" and N1 "5", this gives "125" for the footer choice.
                        var sndfooter = vFunction.GetDataRow(dt, ii, "N3") + vFunction.GetDataRow(dt, ii, "N2") + vFunction.GetDataRow(dt, ii, "N1");

                        // The add order below is the playback order: prompt, queue type, three
                        // digits, cn, counter number, ka, footer.
                        loc.Add(soundGuide);
                        loc.Add(queueType);
                        loc.Add(sndNum3);
                        loc.Add(sndNum2);
                        loc.Add(sndNum1);
                        loc.Add(cn);
                        loc.Add(sndCounter);
                        loc.Add(ka);
                        // IsSoundExist replaces a missing footer path with the EmptySound.wav
                        // path.
                        loc.Add(IsSoundExist(GetSoundByQueue(sndfooter)));
                        queueAndPlay(loc);
                        // Runs after the clips are queued, not after they are played, and even if
                        // some clip files did not exist.
                        vDb.CallCompUpdateCallQueue(vFunction.GetDataRow(dt, ii, "QueueNo"));
                        ii++;
                    }
                }
            }
        }

        public void UpdateQueue(ref string counterNo, ref string queueNo)
        {
        }

        public void UpdateQueueOnDisplay()
        {
        }



        private void tableQueue(string counterNo, string queueNo)
        {
        }


        public string GetSoundByQueue(string queueNo)
        {
            string filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "EmptySound.wav");
            string soundPath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter");
            DirectoryInfo d = new DirectoryInfo(soundPath);
            // The soundFooter folder must exist, because GetFiles runs outside the try below and
            // its exception reaches the caller.
            int FilesCount = d.GetFiles("*.wav").Count();


            try
            {
                // The footer rotates by queue number modulo the .wav count. With 10 files, "125"
                // gives 5, which is CYVAVO06.wav. An empty string or an empty folder (division
                // by zero) falls back to EmptySound.wav.
                int rotateSound = Convert.ToInt32(queueNo) % FilesCount;

                switch (rotateSound)
                {
                    case 0:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO01.wav");
                        break;
                    case 1:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO02.wav");
                        break;
                    case 2:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO03.wav");
                        break;
                    case 3:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO04.wav");
                        break;
                    case 4:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO05.wav");
                        break;
                    case 5:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO06.wav");
                        break;
                    case 6:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO07.wav");
                        break;
                    case 7:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO08.wav");
                        break;
                    case 8:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO09.wav");
                        break;
                    case 9:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", "CYVAVO10.wav");
                        break;
                    // Reached when the remainder is 10 or more, as with 13 files and queue "11",
                    // or when it is negative, as with "-3" and 10 files.
                    default:
                        filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "LOWSPIN.wav");
                        break;
                }
            }
            catch (Exception)
            {
                // Text that is not an integer, or a number beyond the Int32 range, also lands
                // here.
                filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "EmptySound.wav");
            }

            return filePath;
        }
        /// <summary>
        /// Returns soundInput when that file exists, otherwise the EmptySound.wav path. File.Exists
        /// returns false for null or empty input, so those inputs fall back too.
        /// </summary>
        public string IsSoundExist(string soundInput)
        {
            string filePath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "sound", "EmptySound.wav");

            if (File.Exists(soundInput))
            {
                filePath = soundInput;
            }

            return filePath;
        }

        /// <summary>
        /// Paths whose file does not exist are skipped silently. Once Dispose has called
        /// CompleteAdding, Add throws InvalidOperationException, which is logged here and drops the
        /// rest of the list.
        /// </summary>
        private void queueAndPlay(List<string> loc)
        {
            try
            {
                foreach (string path in loc)
                {
                    if (File.Exists(path))
                    {
                        speakQueue.Add(path);
                        StartSoundPlay(path);
                    }
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" queueAndPlay Exception: " + ex.Message);
            }
        }
        private void StartSoundPlay(string path)
        {
            try
            {
                // At most one live player thread is kept, so clips never overlap. The thread ends
                // through an exception, or once Dispose has called CompleteAdding and the queue is
                // drained.
                if (soundPlayThread == null || soundPlayThread.IsAlive == false)
                {
                    soundPlayThread = new Thread(SoundPlayerLoop);
                    soundPlayThread.Name = "SoundPlayerLoop";
                    // A background thread does not keep the process alive, so clips still queued
                    // at exit are not played.
                    soundPlayThread.IsBackground = true;
                    soundPlayThread.Start();
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" StartSoundPlay Exception: " + ex.Message);
            }
        }
        /// <summary>
        /// Blocks while the queue is empty, and PlaySync returns only when a clip ends, so clips
        /// play one at a time. An exception from a clip ends this thread with the remaining paths
        /// still queued; the next StartSoundPlay call starts a new thread that continues from
        /// there.
        /// </summary>
        private void SoundPlayerLoop()
        {
            try
            {
                SoundPlayer player = new SoundPlayer();
                foreach (string path in speakQueue.GetConsumingEnumerable(cancelSoundPlay.Token))
                {
                    player.SoundLocation = path;
                    player.PlaySync();
                    soundPlayCount++;
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" SoundPlayerLoop Exception: " + ex.Message);
            }
        }
    }
}
