/*
 * Runs a full-screen queue board. Two polling timers read called queue numbers either from a local
 * database or, when a feature switch is on, through QueueService, while a looping video plays
 * beside them. tm_Tick passes each shown call to tableQueue, which keeps the latest counter/queue
 * pairs in dtQ, copies them onto the button grid and picks the row that tmBring_Tick then blinks.
 * timerSound_Tick turns each new call into a list of wav paths that queueAndPlay hands to one
 * background thread, and timerAdjustSound_Tick watches that thread to lower or restore the video
 * volume. Each timer handler stops its own timer on entry and restarts it after its work;
 * tmBring_Tick stops for good once its count runs out.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VELRORA.Business;
using VELRORA.EnumCommon.Base;
using VELRORA.Extension;
using VELRORA.Model.Feature;
using VELRORA.Model.Queue;
using VELRORA.Service.Base;
using BusCom;

namespace VELRORA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Receives both event lines (WriteLogEvent) and error lines (WriteLogError) from the
        /// handlers in this form.
        /// </summary>
        private LogFile vLog = new LogFile();
        /// <summary>
        /// One helper instance serves every timer, for row reads, sound paths and media loading.
        /// </summary>
        private clsFunction vFunction = new clsFunction();
        /// <summary>
        /// The single consumer thread started by StartSoundPlay. It stays null until the first
        /// existing clip is queued, and timerAdjustSound_Tick reads its ThreadState to set the
        /// video volume.
        /// </summary>
        private Thread soundPlayThread;
        /// <summary>
        /// Its token is passed to GetConsumingEnumerable in SoundPlayerLoop; cancelling it makes
        /// that wait throw OperationCanceledException, which the loop's catch logs before the
        /// thread ends.
        /// </summary>
        private CancellationTokenSource cancelSoundPlay;

        /// <summary>
        /// These hold the clip paths and the digit string (_queue) for the call being announced.
        /// timerSound_Tick overwrites them for every row or queue it handles, so they only mean
        /// something inside one pass of its loop.
        /// </summary>
        private string N_1;
        private string N_2;
        private string N_3;
        private string _queue;
        private string CounterQueue;
        private string KE_Service;
        private string KE_KA;
        private string Q_Type;


        /// <summary>
        /// Both are built once in the constructor from the chosen data source and copied into
        /// labelHeader and labelProfileName by Form1_Load. They stay empty when the remote profile
        /// comes back null.
        /// </summary>
        private string HeaderTest = String.Empty;
        private string CutOfftime = String.Empty;

        /// <summary>
        /// QueueNo and Counter hold the latest call written by the tick handlers. CounterBlink and
        /// QueueNoBlink hold the text tableQueue read back from the blinking row, which
        /// tmBring_Tick writes again on every second tick to undo the blank.
        /// </summary>
        private string QueueNo = "-";
        private string Counter = "-";
        private string QueueNoBlink = "-";
        private string CounterBlink = "-";

        /// <summary>
        /// One-based numbers "1" to "4" of the row to blink. AppendTextBtnCh01 tests
        /// QueueNoBlinkButton and AppendTextBtnQ_NCh01 tests CounterBlinkButton; the two columns
        /// stay lined up because tableQueue always sets both to the same value. Any other text
        /// falls through to row 1.
        /// </summary>
        private string QueueNoBlinkButton = "1";
        private string CounterBlinkButton = "1";
        /// <summary>
        /// IsBringCount counts tmBring_Tick runs since the last call and ends the blink at 14.
        /// IsBringFlag decides whether the next tick blanks the highlighted buttons (true) or
        /// restores them (false). closeOnLoad is set only when the constructor cannot reach the
        /// database.
        /// </summary>
        private int IsBringCount = 0;
        private bool IsBringFlag = true;
        private bool closeOnLoad = false;

        /// <summary>
        /// drQ is a scratch row reused while rows are built. dtQ holds the board with row 0 newest,
        /// and tableQueue reads it by column index (0 is CalledBy, 1 is QueueNo).
        /// </summary>
        private DataRow drQ;
        private DataTable dtQ = new DataTable();

        /// <summary>
        /// queueAndPlay adds paths on the UI thread and SoundPlayerLoop takes them on its own
        /// thread. BlockingCollection keeps insertion order by default, so clips play in the order
        /// they were queued.
        /// </summary>
        private BlockingCollection<string> speakQueue = new BlockingCollection<string>();
        /// <summary>
        /// Incremented on the sound thread after each finished clip.
        /// </summary>
        private int soundPlayCount = 0;
        /// <summary>
        /// Built from the process working directory when the form is created, not from the
        /// Application.StartupPath used for the video folder, so it depends on where the program is
        /// launched from. queueAndPlay skips it if the file is absent.
        /// </summary>
        string please = Directory.GetCurrentDirectory() + @"\sound\KE_Please.wav";

        /// <summary>
        /// Chooses the data source from the feature switch: without jalratro_go it reads the local
        /// database, with it the remote queue service.
        /// </summary>
        public frmMain()
        {
            // Controls and timers must exist before the dataGridView1 line and the interval
            // changes below.
            InitializeComponent();
            // Seeds dtQ with four "-" rows, so the first tableQueue call finds the four rows it
            // copies.
            genDTQ();
            // SoundPlayerLoop takes its token from here, so this must run before the first clip is
            // queued, and before either early return below.
            cancelSoundPlay = new CancellationTokenSource();

            // The grid is only a hidden mirror of dtQ; tableQueue reads the button texts back from
            // its rows.
            dataGridView1.Visible = false;

            string Branch = string.Empty;
            clsIniHelper ini = new clsIniHelper();
            // A non-blank ServerIP means the branch id comes from the database; otherwise the ini
            // BranchId is used. In remote mode the tick handlers always read BranchId from the ini
            // file, whichever source was used here.
            string sDatabaseServerIP = ini.ReadIniString("DATABASE", "ServerIP");
            if (!string.IsNullOrWhiteSpace(sDatabaseServerIP))
            {
                clsDatabase db = new clsDatabase();
                Branch = db.GetStingBranch();
            }
            else
            {
                Branch = ini.ReadIniString("BRANCH", "BranchId");
            }
          
          
            // Feature settings for this branch are stored before the first FeatureActive test
            // below and before any timer handler runs.
            Model.Master.features = FeatureService.GetFeatureSettings(Branch);
            if (!FeatureSettingExtensions.FeatureActive(FeatureNames.jalratro_go))
            {
                // The connection is tested before any query, and the using block disposes this
                // clsDatabase once the two texts are read.
                using (var db = new clsDatabase())
                {
                    if (!db.TestConnection())
                    {
                        // Without the database there is no data source, so the app exits and setup
                        // stops here. Application.Exit is not heard before the message loop runs, so
                        // Form1_Load closes the form before it starts anything.
                        MessageBox.Show("ไม่สามารถติดต่อฐานข้อมูลได้ กรุณาเช็ค config");
                        Application.Exit();
                        closeOnLoad = true;
                        return;
                    }

                    // The header gets " Server" appended, while the cut-off text from the database
                    // is later shown unchanged in labelProfileName.
                    HeaderTest = db.GetStingDisplayOperationTimeNormal() + " Server";
                    CutOfftime = db.GetStingDisplayCutOffTime();
                }
            }
            else
            {
                // In remote mode the serverless API address and the branch profile are stored on
                // Model.Master before the header text is built from the profile.
                clsConfigHelper conf = new clsConfigHelper();
                Model.Master.sApiServerless = conf.ReadApiServerless();
                Model.Master.sProfile = ProfileService.GetProfile(Branch).profile;

                // A null profile leaves HeaderTest and CutOfftime empty and the timer intervals at
                // the designer's 1000 ms. closeOnLoad stays false, so Form1_Load still goes on to
                // start the timers.
                if (Model.Master.sProfile == null) { return; }

                HeaderTest = Model.Master.sProfile.operatingDatetime + " Serverless";
                CutOfftime = Model.Master.sProfile.branchName + " (ตัดรอบ " + Model.Master.sProfile.cutoffTime + "น.)";
                // Both polling timers run every 3000 ms in remote mode; timerBring and
                // timerAdjustSound keep 1000 ms.
                timer1.Interval = 3000;
                timerSound.Interval = 3000;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // This is set only by the constructor's failed database test, and the rest of the
            // load, including every timer start, is skipped.
            if (closeOnLoad)
            {
                // Close is posted, since a form can't close while it is still being shown.
                BeginInvoke(new MethodInvoker(Close));
                return;
            }

            // Version.ToString gives all four parts of the entry assembly's version joined by
            // dots.
            var appVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            labelVersion.Text = " V." + appVersion.ToString();

            labelHeader.Text = "";
            // LoadPictureBoxFromWeb runs before clsGlobals.picture_promote_ke01 is read, so
            // pictureBox1 shows whatever value that call leaves there.
            vFunction.LoadPictureBoxFromWeb();
            pictureBox1.Image = clsGlobals.picture_promote_ke01;
            labelProfileName.Text = CutOfftime;
            labelHeader.Text = HeaderTest;

            Activate();
            /* ---------- Intitial ---------- */

            try
            {
                // listBox1 stays hidden in normal running and only tracks which playlist item is
                // current. It is made visible only in the error path of
                // axVLCPlugin21_MediaPlayerEndReached.
                listBox1.Visible = false;

                // Without a Temp folder nothing is downloaded or played, but the timers below
                // still start.
                string path = Application.StartupPath + @"\Temp";
                if (Directory.Exists(path))
                {
                    //download video from s3
                    vFunction.GetQDisplayVideoFromS3(path);

                    // The download call above runs first, so any .mp4 it leaves in the folder is
                    // listed in this same load.
                    vLog.WriteLogEvent("Directory.Exists(path)");
                    DirectoryInfo info = new DirectoryInfo(path);
                    FileInfo[] files = info.GetFiles("*.mp4");
                    int number = 0;

                    // Each file goes into listBox1 and the VLC playlist in the same step, so a
                    // list index is also a playlist index. listBox1_SelectedIndexChanged and the
                    // end-reached handler rely on that match.
                    foreach (FileInfo file in files)
                    {
                        listBox1.Items.Add(file.Name);
                        axVLCPlugin21.playlist.add(@"file:///" + file.FullName, file.Name, ":loop");
                        vLog.WriteLogEvent("File : " + listBox1.Items[number].ToString());
                        number = number + 1;
                    }

                    if (listBox1.Items.Count > 0)
                    {
                        // The aspect ratio below is forced to the control's shape, which is
                        // "879:499" at the designer size. A missing or non-numeric SoundMax key
                        // throws, and the catch then skips every timer start. Setting
                        // SelectedIndex to 0 raises listBox1_SelectedIndexChanged, which calls
                        // playItem(0) a second time.
                        listBox1.Visible = false;

                        //อัพเดท ขนาดสัดส่วนภาพ
                        axVLCPlugin21.video.aspectRatio = axVLCPlugin21.Width.ToString() + ":" + axVLCPlugin21.Height.ToString();

                        //เล่นวิดีโอคลิปจากตำแหน่ง 0
                        axVLCPlugin21.playlist.playItem(0);

                        //ปรับเสียง
                        axVLCPlugin21.audio.volume = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SoundMax"].ToString());

                        //เอาตำแหน่งไว้ที่แรก ตรงกับคลิปที่เล่นอยู่
                        listBox1.SelectedIndex = 0;

                        vLog.WriteLogEvent("------------ Start ----------");
                    }
                }

                // The timers start last, so a failure anywhere above in this try leaves the board
                // without polling, sound or blinking.
                timerAdjustSound.Start();
                timerSound.Start();
                
                //เริ่มนับเวลาคิว
                timer1.Start();

                // IsBringCount is still 0 and the flag is true, so the first blink tick blanks row
                // 1, which still shows "-".
                timerBring.Start();
                IsBringFlag = true;
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Form Main Load Error : " + ex.ToString());
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is raised both by a user's choice and by code that sets SelectedIndex. The
            // index goes to the VLC playlist unchanged, which works because the list and the
            // playlist were filled in the same order.
            int selindex = this.listBox1.SelectedIndex;

            vLog.WriteLogEvent("SelectedIndex No." + selindex.ToString());

            axVLCPlugin21.playlist.playItem(selindex);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each timer is stopped before it is disposed, so no further ticks arrive during
            // shutdown. The sound thread is a background thread and does not keep the process
            // alive.
            timer1.Stop();
            timer1.Dispose();

            timerBring.Stop();
            timerBring.Dispose();

            timerSound.Stop();
            timerSound.Dispose();

            timerAdjustSound.Stop();
            timerAdjustSound.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on open forms, so the timer cleanup above still
            // runs.
            Application.Exit();
        }

        private void tm_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first keeps a new tick from starting while this pass runs and times the
                // next one from the end of this pass.
                timer1.Stop();
                timer1.Dispose();

                // i runs alongside the foreach because GetDataRow reads rows by index.
                var i = 0;
                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.jalratro_go))
                {
                    clsDatabase db = new clsDatabase();
                    // In local mode every returned row is shown in turn. Each one resets
                    // IsBringCount and IsBringFlag, so with several rows only the last one's row
                    // ends up blinking.
                    DataTable dt5 = db.GetQ();
                    if (dt5 != null)
                    {
                        foreach (DataRow dataRow in dt5.Rows)
                        {


                            Counter = vFunction.GetDataRow(dt5, i, "CalledBy");
                            QueueNo = vFunction.GetDataRow(dt5, i, "QueueNo");
                            tableQueue(Counter, QueueNo);
                            // The row's QueueNo is reported back only after the board has been
                            // updated.
                            db.CallCompUpdate(vFunction.GetDataRow(dt5, i, "QueueNo"));
                            IsBringCount = 0;
                            IsBringFlag = true;
                            timerBring.Start();
                            vLog.WriteLogEvent("No.[" + i.ToString() + "] QueueNo :" + vFunction.GetDataRow(dt5, i, "QueueNo") + " CalledDateTime : " + vFunction.GetDataRow(dt5, i, "CalledDateTime") + " CalledBy :" + vFunction.GetDataRow(dt5, i, "CalledBy"));
                            i++;
                        }
                    }
                }
                else
                {
                    clsIniHelper ini = new clsIniHelper();
                    // In remote mode BranchId is read from the ini file on every tick.
                    String Branch = ini.ReadIniString("BRANCH", "BranchId");

                    var res2 = QueueService.GetQueue(Branch);
                    if (res2.Queues != null)
                    {
                        foreach (var queue in res2.Queues)
                        {                            
                            // This picks entries that are cut and already called (DisplayCall) but
                            // not yet shown. timerSound_Tick takes those whose DisplayCall is not
                            // yet true and reports each one through DisplayCallQueue.
                            if (queue.Running_queue.Where(x => x.Cut == true && x.DisplayCall == true && x.DisplayShow != true).Count() > 0)
                            {
                                // Only the highest RunningId in each queue type is shown per tick,
                                // and the test below skips a maximum of zero or less.
                                int maxQueue = (queue.Running_queue.Count > 0) ?
                                    queue.Running_queue.Where(x => x.Cut == true && x.DisplayCall == true && x.DisplayShow != true).Max(x => x.RunningId)
                                    : 0;

                                if (maxQueue > 0)
                                {
                                    // The counter comes from the first entry with that RunningId,
                                    // whatever its flags.
                                    string counter = queue.Running_queue.Where(x => x.RunningId == maxQueue).FirstOrDefault().Counter;
                                    // If a Types value in PascalCase does not name a QueueType,
                                    // Enum.Parse throws and the catch ends the whole pass. Later
                                    // queue types in the same response then wait for the next
                                    // tick.
                                    QueueType queueType = (QueueType)Enum.Parse(typeof(QueueType), queue.Types.ToPascalCase());
                                    string queueStr = string.Empty;
                                    // "{0:000}" pads to at least three digits. With
                                    // QueueServerlessV2 on, a Lessfivebox queue with RunningId 7
                                    // gives "B007" and RunningId 1234 gives "B1234"; without the
                                    // feature the same type gives "A007".
                                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.QueueServerlessV2))
                                    {
                                        switch (queueType)
                                        {
                                            case QueueType.Lessfivebox:
                                                queueStr = string.Format("B{0:000}", maxQueue);
                                                break;
                                            case QueueType.Morefivebox:
                                                queueStr = string.Format("C{0:000}", maxQueue);
                                                break;
                                            case QueueType.Dropoff:
                                                queueStr = string.Format("D{0:000}", maxQueue);
                                                break;
                                            default:
                                                queueStr = string.Format("A{0:000}", maxQueue);
                                                break;
                                        }

                                    }
                                    else
                                    {
                                        // This mapping has no default, so a type outside these six
                                        // leaves queueStr empty and the board shows an empty queue
                                        // number.
                                        switch (queueType)
                                        {
                                            case QueueType.Easyship:
                                                queueStr = string.Format("E{0:000}", maxQueue);
                                                break;
                                            case QueueType.Fastlane:
                                                queueStr = string.Format("C{0:000}", maxQueue);
                                                break;
                                            case QueueType.Dropoff:
                                                queueStr = string.Format("D{0:000}", maxQueue);
                                                break;
                                            case QueueType.Prioritylane:
                                                queueStr = string.Format("V{0:000}", maxQueue);
                                                break;
                                            case QueueType.Morefivebox:
                                                queueStr = string.Format("B{0:000}", maxQueue);
                                                break;
                                            case QueueType.Lessfivebox:
                                                queueStr = string.Format("A{0:000}", maxQueue);
                                                break;
                                        }
                                    }
                                    QueueNo = queueStr;
                                    Counter = counter;

                                    tableQueue(Counter, QueueNo);
                                    // The shown call is reported with its queue type and RunningId
                                    // after the board has changed.
                                    QueueService.DisplayShowQueue(Branch, queue.Types, maxQueue);
                                    IsBringCount = 0;
                                    IsBringFlag = true;
                                    timerBring.Start();
                                }
                            }
                        }
                    }
                }

                // This is reached only when the whole pass succeeds; the catch restarts the timer
                // on its own.
                timer1.Start();
            }
            catch (Exception ex)
            {
                // After any failure the interval becomes 500 ms, and nothing here sets it back, so
                // polling stays at 500 ms from then on.
                vLog.WriteLogError(" tm_Tick Exception: " + ex.Message);
                timer1.Stop();
                timer1.Dispose();
                timer1.Interval = 500;
                timer1.Start();
            }
        }

        private void tmBring_Tick(object sender, EventArgs e)
        {
            try
            {
                timerBring.Stop();
                timerBring.Dispose();

                // Tick 1 blanks the row, tick 2 writes CounterBlink and QueueNoBlink back, and so
                // on. Counting from the reset done in a tick handler, tick 14 is a restore, so the
                // blink ends with the text showing; at 1000 ms that takes 14 seconds.
                if (IsBringFlag)
                {
                    this.AppendTextBtnCh01("");
                    this.AppendTextBtnQ_NCh01("");
                    IsBringFlag = false;
                }
                else
                {
                    this.AppendTextBtnCh01(CounterBlink);
                    this.AppendTextBtnQ_NCh01(QueueNoBlink);
                    IsBringFlag = true;
                }
                timerBring.Start();

                IsBringCount++;

                // The stop comes after the Start above, so the 14th tick is the last one.
                if (IsBringCount >= 14)
                {
                    timerBring.Stop();
                    timerBring.Dispose();
                }
            }
            catch (Exception ex)
            {
                // On failure the blink starts over at 500 ms with a fresh count. That interval is
                // kept for later calls, so later blinks run 14 ticks of 500 ms, about 7 seconds.
                IsBringCount = 0;
                IsBringFlag = true;
                vLog.WriteLogError(" tmBring_Tick Exception: " + ex.Message);
                timerBring.Stop();
                timerBring.Dispose();
                timerBring.Interval = 500;
                timerBring.Start();
            }
        }

        private void timerSound_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same stop-then-restart pattern as tm_Tick.
                timerSound.Stop();
                timerSound.Dispose();

                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.jalratro_go))
                {
                    using (var bus = new clsDatabase())
                    {
                        // In local mode the service and closing clips are fetched once per tick,
                        // and each returned row is queued in full before the next.
                        DataTable dt5 = bus.GetCallQueue();
                        KE_Service = vFunction.get_counter();
                        KE_KA = vFunction.get_ka();

                        var i = 0;
                        if (dt5 != null)
                        {
                            foreach (DataRow dataRow in dt5.Rows)
                            {
                                Counter = vFunction.GetDataRow(dt5, i, "CalledBy");
                                QueueNo = vFunction.GetDataRow(dt5, i, "QueueNo");
                                // QT picks the type clip. N3, N2 and N1 are spoken in that order,
                                // matching _queue, which joins them as N3+N2+N1.
                                Q_Type = vFunction.GetQueuetype(vFunction.GetDataRow(dt5, i, "QT"));
                                N_1 = vFunction.GetNumberSound(vFunction.GetDataRow(dt5, i, "N1"));
                                N_2 = vFunction.GetNumberSound(vFunction.GetDataRow(dt5, i, "N2"));
                                N_3 = vFunction.GetNumberSound(vFunction.GetDataRow(dt5, i, "N3"));
                                // The whole CalledBy value goes to GetNumberSound as one clip, not
                                // digit by digit.
                                CounterQueue = vFunction.GetNumberSound(vFunction.GetDataRow(dt5, i, "CalledBy"));
                                _queue = vFunction.GetDataRow(dt5, i, "N3") + vFunction.GetDataRow(dt5, i, "N2") + vFunction.GetDataRow(dt5, i, "N1");

                                // The clips are heard in this order: please, type, the three
                                // digits, KE_Service, counter, KE_KA, then the clip ShardBusiness
                                // finds for _queue. queueAndPlay only queues, so this loop does
                                // not wait for playback.
                                queueAndPlay(please);
                                queueAndPlay(Q_Type);

                                queueAndPlay(N_3);
                                queueAndPlay(N_2);
                                queueAndPlay(N_1);
                                queueAndPlay(KE_Service);
                                queueAndPlay(CounterQueue);
                                queueAndPlay(KE_KA);

                                using (var business = new ShardBusiness())
                                {
                                    // The ShardBusiness instance is disposed after each lookup,
                                    // and its result goes through the same File.Exists check as
                                    // every other clip.
                                    queueAndPlay(business.IsSoundExist(business.GetSoundByQueue(_queue)));
                                }
                                
                                // The row is reported after its clips are queued, not after they
                                // have played.
                                bus.CallCompUpdateCallQueue(vFunction.GetDataRow(dt5, i, "QueueNo"));
                                i++;
                            }
                        }
                    }
                }
                else
                {
                    clsIniHelper ini = new clsIniHelper();
                    String Branch = ini.ReadIniString("BRANCH", "BranchId");

                    var res2 = QueueService.GetQueue(Branch);
                    if (res2.Queues != null)
                    {
                        foreach (var queue in res2.Queues)
                        {
                            // This picks entries that are cut but neither called nor shown, the
                            // same selection as in tm_Tick with DisplayCall reversed. Only the
                            // highest RunningId per type is handled in one tick.
                            if (queue.Running_queue.Where(x => x.Cut == true && x.DisplayCall != true && x.DisplayShow != true).Count() > 0)
                            {
                                int maxQueue = queue.Running_queue.Where(x => x.Cut == true && x.DisplayCall != true && x.DisplayShow != true).Max(x => x.RunningId);
                                if (maxQueue > 0)
                                {
                                    // This local Counter hides the Counter field, so remote
                                    // announcements leave the field unchanged.
                                    string Counter = queue.Running_queue.Where(x => x.RunningId == maxQueue).FirstOrDefault().Counter;

                                    QueueType queueType = (QueueType)Enum.Parse(typeof(QueueType), queue.Types.ToPascalCase());
                                    string queueStr = string.Empty;

                                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.QueueServerlessV2))
                                    {
                                        switch (queueType)
                                        {
                                            case QueueType.Lessfivebox:
                                                queueStr = string.Format("B{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("B");
                                                break;
                                            case QueueType.Morefivebox:
                                                queueStr = string.Format("C{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("C");
                                                break;
                                            case QueueType.Dropoff:
                                                queueStr = string.Format("D{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("D");
                                                break;
                                            default:
                                                queueStr = string.Format("A{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("A");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (queueType)
                                        {
                                            case QueueType.Easyship:
                                                queueStr = string.Format("E{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("E");
                                                break;
                                            case QueueType.Fastlane:
                                                queueStr = string.Format("C{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("C");
                                                break;
                                            case QueueType.Dropoff:
                                                queueStr = string.Format("D{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("D");
                                                break;
                                            case QueueType.Prioritylane:
                                                queueStr = string.Format("V{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("V");
                                                break;
                                            case QueueType.Morefivebox:
                                                queueStr = string.Format("B{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("B");
                                                break;
                                            case QueueType.Lessfivebox:
                                                queueStr = string.Format("A{0:000}", maxQueue);
                                                Q_Type = vFunction.GetQueuetype("A");
                                                break;
                                        }
                                    }


                                    // The same two helper clips as in local mode, fetched again
                                    // for each queue.
                                    KE_Service = vFunction.get_counter();
                                    KE_KA = vFunction.get_ka();

                                    // Substring needs at least four characters. Example: "C042"
                                    // gives type "C", N_3 "0", N_2 "4", N_1 "2" and _queue "042",
                                    // while "C1234" also speaks the leading "1" before N_3 "2" and
                                    // gives _queue "1234". An empty queueStr from the switch above
                                    // throws here, and the catch ends the tick.
                                    Q_Type = vFunction.GetQueuetype(queueStr.Substring(0,1));
                                    N_1 = vFunction.GetNumberSound(queueStr.Substring(queueStr.Length - 1, 1));
                                    N_2 = vFunction.GetNumberSound(queueStr.Substring(queueStr.Length - 2, 1));
                                    N_3 = vFunction.GetNumberSound(queueStr.Substring(queueStr.Length - 3, 1));
                                    CounterQueue = vFunction.GetNumberSound(Counter);
                                    _queue = queueStr.Substring(1);

                                    queueAndPlay(please);
                                    queueAndPlay(Q_Type);

                                    // Each digit in front of the last three is spoken one by one.
                                    // For "A12345" that range is "12", followed by N_3 "3", N_2
                                    // "4" and N_1 "5".
                                    foreach (char digit in queueStr.Substring(1, queueStr.Length - 4))
                                    {
                                        queueAndPlay(vFunction.GetNumberSound(digit.ToString()));
                                    }
                                    queueAndPlay(N_3);
                                    queueAndPlay(N_2);
                                    queueAndPlay(N_1);
                                    queueAndPlay(KE_Service);
                                    queueAndPlay(CounterQueue);
                                    queueAndPlay(KE_KA);

                                    using (var business = new ShardBusiness())
                                    {
                                        queueAndPlay(business.IsSoundExist(business.GetSoundByQueue(_queue)));
                                    }

                                    // The call is reported once its clips are queued, while
                                    // playback may still be running.
                                    QueueService.DisplayCallQueue(Branch, queue.Types, maxQueue);
                                }
                            }
                        }
                    }
                }

                timerSound.Start();
            }
            catch (Exception ex)
            {
                // A failure resets the interval to 1000 ms, which in remote mode is shorter than
                // the 3000 ms set in the constructor.
                vLog.WriteLogError(" tmBring_Tick Exception: " + ex);
                timerSound.Stop();
                timerSound.Dispose();
                timerSound.Interval = 1000;
                timerSound.Start();
            }
        }

        private void timerAdjustSound_Tick(object sender, EventArgs e)
        {
            try
            {
                timerAdjustSound.Stop();
                timerAdjustSound.Dispose();

                // The volume is not touched until the first clip has started the sound thread.
                if (soundPlayThread != null)
                {
                    // ThreadState is a set of flags and this comparison is exact. A thread blocked
                    // waiting on the empty speakQueue also carries WaitSleepJoin, so it does not
                    // match and the video goes back to SoundMax; SoundMin applies only while the
                    // thread reports plain Background. A change shows up at the next one-second
                    // tick.
                    axVLCPlugin21.audio.volume = (soundPlayThread.ThreadState == System.Threading.ThreadState.Background) ? Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SoundMin"].ToString()) : Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SoundMax"].ToString());
                }
                timerAdjustSound.Start();
            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" tmBring_Tick Exception: " + ex);
                timerAdjustSound.Stop();
                timerAdjustSound.Dispose();
                timerAdjustSound.Interval = 1000;
                timerAdjustSound.Start();
            }
        }

        private void genDTQ()
        {
            // tableQueue reads these columns by index, so CalledBy must stay column 0 and QueueNo
            // column 1.
            dtQ.Columns.Add("CalledBy");
            dtQ.Columns.Add("QueueNo");
            for (int i = 0; i < 4; i++)
            {
                drQ = dtQ.NewRow();
                drQ["CalledBy"] = "-";
                drQ["QueueNo"] = "-";
                dtQ.Rows.Add(drQ);
            }
        }

        /// <summary>
        /// The VLC control raises this at the end of each clip. listBox1 moves in step with it, so
        /// the selected index keeps naming the clip being played.
        /// </summary>
        private void axVLCPlugin21_MediaPlayerEndReached(object sender, EventArgs e)
        {
            try
            {
                //ถ้าตำแหน่งปัจจุบัน ไม่ใช่ รายการสุดท้าย ให้เล่นต่อ
                if (this.listBox1.SelectedIndex < this.listBox1.Items.Count - 1)
                {
                    // With three clips, at index 0 or 1 the playlist moves on and the selection
                    // follows; at index 2 the else branch goes back to 0.
                    axVLCPlugin21.playlist.stop();

                    axVLCPlugin21.playlist.next();

                    // This is logged before the index moves, so it names the clip that just ended.
                    vLog.WriteLogEvent("Play : " + listBox1.Items[listBox1.SelectedIndex].ToString());

                    // Setting SelectedIndex raises listBox1_SelectedIndexChanged, which calls
                    // playItem for the new index right after next().
                    this.listBox1.SelectedIndex = this.listBox1.SelectedIndex + 1;

                    this.listBox1.Update();
                }
                //ถ้าตำแหน่งปัจจุบัน คือ รายการสุดท้าย ให้เริ่มมาเล่นวิดีโอคลิปแรก
                else
                {
                    //เริ่มเล่นที่อันดับแรก
                    axVLCPlugin21.playlist.playItem(0);

                    //ปรับเสียง
                    axVLCPlugin21.audio.volume = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SoundMax"].ToString());

                    // This is logged before the selection is reset, so it also names the clip that
                    // just ended.
                    vLog.WriteLogEvent("Play No : " + listBox1.Items[listBox1.SelectedIndex].ToString());

                    //เอาตำแหน่งไว้ที่แรก
                    this.listBox1.SelectedIndex = 0;
                    // When the selection is already 0, as with a single clip, setting it again
                    // raises no change event, so the playItem(0) above is the only restart.
                    this.listBox1.Update();
                }
            }
            catch (Exception ex)
            {
                //error กรณี วิดีโออยู่ระหว่างดาว์โหลด จะมี error ให้ run ใหม่
                vLog.WriteLogEvent("Play Error : " + ex.ToString());

                // With clips listed, playback is stopped, the selection goes to 0, the list box is
                // shown and AutoPlay is set on the control. Selecting 0 raises the change event,
                // with its playItem(0), only when the index was not already 0.
                if (listBox1.Items.Count > 0)
                {
                    axVLCPlugin21.playlist.stop();

                    //เอาตำแหน่งไว้ที่แรก
                    listBox1.SelectedIndex = 0;
                    listBox1.Update();

                    //เริ่มเล่น
                    listBox1.Visible = true;
                    axVLCPlugin21.AutoPlay = true;
                }

            }
        }

        /// <summary>
        /// Puts one call onto the board. It copies dtQ's first four rows, looks for the counter
        /// among them and rebuilds dtQ in one of three ways, then copies the rows through
        /// dataGridView1 onto the eight buttons and records which row blinks.
        /// </summary>
        private void tableQueue(string counterNo, string queueNo)
        {
            try
            {
                // This is a copy of the board taken before dtQ is cleared. Only rows 0 to 3 are
                // copied, so a fifth row left by an earlier new-counter call is dropped here.
                string[] queue = new string[4];
                queue[0] = "-";
                queue[1] = "-";
                queue[2] = "-";
                queue[3] = "-";

                string[] counter = new string[4];
                counter[0] = "-";
                counter[1] = "-";
                counter[2] = "-";
                counter[3] = "-";

                if (dtQ.Rows.Count >= 4)
                {
                    for (int i = 0; i <= 3; i++)
                    {
                        counter[i] = dtQ.Rows[i][0].ToString();
                        queue[i] = dtQ.Rows[i][1].ToString();
                    }
                }

                //compare
                int count = 0;
                // position stays 100 when the counter is not on the board, and it is read only in
                // the known-counter case, where it holds a real index. If the counter appears on
                // more than one row, the last match wins.
                int position = 100;
                bool newCaller = true;
                bool oldCaller = false;
                bool oldCallerAndQueueNo = false;
                string this_counter;
                string this_queue;

                foreach (DataRow dr in dtQ.Rows)
                {
                    if (count < 4)
                    {
                        this_counter = vFunction.GetDataRow(dtQ, count, "CalledBy");
                        this_queue = vFunction.GetDataRow(dtQ, count, "QueueNo");
                        if (counterNo == this_counter) //เจอช่องเดิม
                        {
                            position = count; //ตำแหน่งของ Counter นั้น

                            //ให้กระพริบช่องนี้ ก่อนที่จะลบ
                            this.CounterBlinkButton = (1 + count).ToString();
                            this.QueueNoBlinkButton = (1 + count).ToString();

                            //ข้อมูลช่อง เป็นแบบ Update
                            newCaller = false;
                            oldCaller = true;

                            if (queueNo == this_queue) //เจอหมายเลขคิวในหมวดเดิม
                            {
                                oldCallerAndQueueNo = true;
                            }
                        }
                    }
                    count++;
                }

                // A new counter goes on top and all four old rows follow, so dtQ briefly holds
                // five rows and the oldest is not shown. Example: a board of 3/A001, 1/B002, -, -
                // with a call 2/C003 becomes 2/C003, 3/A001, 1/B002, -, - and row 1 blinks.
                if (newCaller)
                {
                    dtQ.Rows.Clear();
                    drQ = dtQ.NewRow();
                    drQ["CalledBy"] = counterNo;
                    drQ["QueueNo"] = queueNo;
                    dtQ.Rows.Add(drQ);

                    CounterBlinkButton = "1";
                    QueueNoBlinkButton = "1";

                    for (int i = 0; i <= 3; i++)
                    {
                        drQ = dtQ.NewRow();
                        drQ["CalledBy"] = counter[i];
                        drQ["QueueNo"] = queue[i];
                        dtQ.Rows.Add(drQ);
                    }
                    dataGridView1.DataSource = dtQ;
                    dataGridView1.Update();
                }

                //กรณี ไม่ใช่คนที่เพิ่งเรียก และ เจอช่องเดิม แต่ ไม่เจอ queue เดิม เรียกหมายเลข queue เดิม ไม่ได้แล้ว
                if (!newCaller && oldCaller != false && oldCallerAndQueueNo == false)
                {
                    // A known counter with a new number goes on top and its old row is left out,
                    // which keeps four rows. Example: 3/A001, 1/B002, 2/C003, - with a call 1/B004
                    // becomes 1/B004, 3/A001, 2/C003, - and row 1 blinks.
                    dtQ.Rows.Clear();
                    drQ = dtQ.NewRow();
                    drQ["CalledBy"] = counterNo;
                    drQ["QueueNo"] = queueNo;
                    dtQ.Rows.Add(drQ);

                    CounterBlinkButton = "1";
                    QueueNoBlinkButton = "1";

                    for (int i = 0; i < 4; i++)
                    {
                        if (i != position)
                        {
                            drQ = dtQ.NewRow();
                            drQ["CalledBy"] = counter[i];
                            drQ["QueueNo"] = queue[i];
                            dtQ.Rows.Add(drQ);
                        }
                    }

                    dataGridView1.DataSource = dtQ;
                    dataGridView1.Update();
                }
                else if (!newCaller && oldCaller != false && oldCallerAndQueueNo == true)
                {
                    // A repeat of the same counter and number rebuilds the rows in their old
                    // order, and the blink stays on the matching row set in the scan above.
                    // Calling 1/B002 again on 3/A001, 1/B002 blinks row 2.
                    dtQ.Rows.Clear();

                    for (int i = 0; i <= 3; i++)
                    {
                        drQ = dtQ.NewRow();
                        drQ["CalledBy"] = counter[i];
                        drQ["QueueNo"] = queue[i];
                        dtQ.Rows.Add(drQ);
                    }
                    dataGridView1.DataSource = dtQ;
                    dataGridView1.Update();
                }
                
                // The buttons are read from the grid rather than from dtQ, so the grid needs at
                // least four rows. With fewer, the index throws and the catch only logs, leaving
                // the buttons as they were; the fifth row of the new-counter case never reaches a
                // button.
                btnCh04.Text = dataGridView1.Rows[3].Cells[0].Value.ToString();
                btnQ_NCh04.Text = dataGridView1.Rows[3].Cells[1].Value.ToString();
                btnCh03.Text = dataGridView1.Rows[2].Cells[0].Value.ToString();
                btnQ_NCh03.Text = dataGridView1.Rows[2].Cells[1].Value.ToString();
                btnCh02.Text = dataGridView1.Rows[1].Cells[0].Value.ToString();
                btnQ_NCh02.Text = dataGridView1.Rows[1].Cells[1].Value.ToString();
                btnCh01.Text = dataGridView1.Rows[0].Cells[0].Value.ToString();
                btnQ_NCh01.Text = dataGridView1.Rows[0].Cells[1].Value.ToString();


                //กระพริบ
                int blinkRow = Convert.ToInt32(this.CounterBlinkButton) - 1;
                // The blinking row's text is kept so tmBring_Tick can write it back after each
                // blank. With CounterBlinkButton "2", grid row index 1 is used.
                CounterBlink = dataGridView1.Rows[blinkRow].Cells[0].Value.ToString();
                QueueNoBlink = dataGridView1.Rows[blinkRow].Cells[1].Value.ToString();

            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" Table_Q Exception: " + ex.Message);
            }

        }
        #region display
        /// <summary>
        /// Writes the text into the counter button of the highlighted row and colours it green (0,
        /// 176, 80), with the other counter buttons grey. A call from another thread is passed to
        /// the UI thread with Invoke and waits for it; the timers here already tick on the UI
        /// thread.
        /// </summary>
        public void AppendTextBtnCh01(string text)
        {
            if (this.InvokeRequired)
            {
                Action safeWrite = delegate { AppendTextBtnCh01(text); };
                this.Invoke(safeWrite);
            }

            else
            {
                if (this.QueueNoBlinkButton == "1")
                {
                    btnCh01.Text = text;
                    btnCh01.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnCh02.ForeColor = System.Drawing.Color.Gray;
                    btnCh03.ForeColor = System.Drawing.Color.Gray;
                    btnCh04.ForeColor = System.Drawing.Color.Gray;
                }
                else if (this.QueueNoBlinkButton == "2")
                {
                    btnCh02.Text = text;
                    btnCh02.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnCh01.ForeColor = System.Drawing.Color.Gray;
                    btnCh03.ForeColor = System.Drawing.Color.Gray;
                    btnCh04.ForeColor = System.Drawing.Color.Gray;
                }
                else if (this.QueueNoBlinkButton == "3")
                {
                    btnCh03.Text = text;
                    btnCh03.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnCh01.ForeColor = System.Drawing.Color.Gray;
                    btnCh02.ForeColor = System.Drawing.Color.Gray;
                    btnCh04.ForeColor = System.Drawing.Color.Gray;
                }
                else if (this.QueueNoBlinkButton == "4")
                {
                    btnCh04.Text = text;
                    btnCh04.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnCh01.ForeColor = System.Drawing.Color.Gray;
                    btnCh02.ForeColor = System.Drawing.Color.Gray;
                    btnCh03.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    btnCh01.Text = text;
                    btnCh01.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnCh01.ForeColor = System.Drawing.Color.Gray;
                    btnCh03.ForeColor = System.Drawing.Color.Gray;
                    btnCh04.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }

        /// <summary>
        /// Forwards to AppendTextBtnQ_NCh01, and the Invoke path of that method comes back through
        /// here.
        /// </summary>
        public void UpdateTextBoxbBtnQ_NCh01(string text)
        {

            this.AppendTextBtnQ_NCh01(text);
        }

        /// <summary>
        /// The queue-number counterpart of AppendTextBtnCh01, which picks its row from
        /// CounterBlinkButton instead.
        /// </summary>
        public void AppendTextBtnQ_NCh01(string text)
        {
            if (this.InvokeRequired)
            {
                Action safeWrite = delegate { UpdateTextBoxbBtnQ_NCh01(text); };
                this.Invoke(safeWrite);
            }
            else
            {

                if (this.CounterBlinkButton == "1")
                {
                    btnQ_NCh01.Text = text;
                    btnQ_NCh01.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnQ_NCh02.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh03.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh04.ForeColor = System.Drawing.Color.Gray;
                }
                else if (this.CounterBlinkButton == "2")
                {
                    btnQ_NCh02.Text = text;
                    btnQ_NCh02.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnQ_NCh01.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh03.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh04.ForeColor = System.Drawing.Color.Gray;
                }
                else if (this.CounterBlinkButton == "3")
                {
                    btnQ_NCh03.Text = text;
                    btnQ_NCh03.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnQ_NCh01.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh02.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh04.ForeColor = System.Drawing.Color.Gray;
                }
                else if (this.CounterBlinkButton == "4")
                {
                    btnQ_NCh04.Text = text;
                    btnQ_NCh04.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnQ_NCh01.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh02.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh03.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    btnQ_NCh01.Text = text;
                    btnQ_NCh01.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                    btnQ_NCh02.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh03.ForeColor = System.Drawing.Color.Gray;
                    btnQ_NCh04.ForeColor = System.Drawing.Color.Gray;
                }

            }
        }
        #endregion

        /// <summary>
        /// Paths that are not existing files, including empty or null ones, are skipped without a
        /// log line, so a missing clip just leaves a gap in the announcement.
        /// </summary>
        private void queueAndPlay(string loc)
        {
            try
            {
                //check if sound file exist
                if (File.Exists(loc))
                {
                    // The clip is added before the thread check, so a newly started thread finds
                    // it waiting.
                    speakQueue.Add(loc);
                    StartSoundPlay(loc);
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
                // The loop waits on an empty queue instead of ending, so one thread serves all
                // calls. A new thread starts only after the old one has exited, and clips left in
                // the queue wait until the next queueAndPlay call starts it.
                if (soundPlayThread == null || !soundPlayThread.IsAlive)
                {
                    soundPlayThread = new Thread(SoundPlayerLoop);
                    soundPlayThread.Name = "SoundPlayerLoop";
                    soundPlayThread.IsBackground = true;
                    soundPlayThread.Start();
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" StartSoundPlay Exception: " + ex.Message);
            }
        }

        private void SoundPlayerLoop()
        {
            try
            {
                // One player is reused, and PlaySync returns only when the clip ends, so clips
                // from this queue never overlap.
                System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                // GetConsumingEnumerable removes each path as it is taken and waits while the
                // collection is empty.
                foreach (var msg in speakQueue.GetConsumingEnumerable(cancelSoundPlay.Token))
                {
                    player.SoundLocation = msg;
                    player.PlaySync();
                    soundPlayCount++;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a file SoundPlayer cannot play, ends this loop and the
                // thread; StartSoundPlay starts a fresh one on the next queued clip.
                vLog.WriteLogError(" SoundPlayerLoop Exception: " + ex.Message);
            }
        }
    }
}
