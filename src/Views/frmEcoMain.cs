/*
 * Drives a four-row called-queue display: rows of counter and queue number are kept in dtQueue,
 * copied onto two columns of buttons, and the newest call is flashed. After Shown seeds dtQueue,
 * timerUpdateQueue polls vDatabase.GetQ for called entries, passes each through tableQueue to
 * reorder the rows, marks it with CallCompUpdate and restarts the flash. tableQueue rebuilds
 * dtQueue, writes the top four rows to the buttons and records which row to flash and with what
 * text. timerBring then alternates that row between blank and its values every 500 ms and stops
 * after 14 ticks. timerGetQueue separately calls ShardBusiness.GetQueue once a second.
 */
using VELRORA.Business;
using System;
using System.Data;
using System.Windows.Forms;

namespace VELRORA.Views
{
    public partial class frmEcoMain : Form
    {
        /// <summary>
        /// Assigned a new instance in each using block below and disposed when that block ends.
        /// </summary>
        ShardBusiness shardBusiness;
        BusCom.LogFile vLog = new BusCom.LogFile();
        clsDatabase vDatabase = new clsDatabase();
        clsFunction vFunction = new clsFunction();
        /// <summary>
        /// tableQueue reads column 0 as the counter and column 1 as the queue number by index but
        /// writes them by name, so the table must keep CalledBy first and QueueNo second.
        /// </summary>
        DataTable dtQueue = new DataTable();
        DataRow drQueue;
        /// <summary>
        /// isBringCount counts flash ticks since the last call; isBringFlag chooses whether the
        /// next tick blanks the row (true) or restores it (false).
        /// </summary>
        int isBringCount = 0;
        bool isBringFlag = true;
        /// <summary>
        /// Text written back on each restoring flash tick, taken from the highlighted row at the
        /// end of tableQueue.
        /// </summary>
        string queueNoBlink = "-";
        string counterBlink = "-";
        /// <summary>
        /// One-based row number "1" to "4" of the highlighted row. AppendTextBtnCh01 switches on
        /// queueNoBlinkButton and AppendTextBtnQ_NCh01 on counterBlinkButton; tableQueue always
        /// sets both to the same value so the two columns flash the same row.
        /// </summary>
        string queueNoBlinkButton = "1";
        string counterBlinkButton = "1";
        public frmEcoMain()
        {
            InitializeComponent();
        }
        private void frmEcoMain_Load(object sender, EventArgs e)
        {
            // Puts the entry assembly's version in the window title.
            Version ver = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            this.Text = "Queue Display" + " [V." + ver.ToString() + "]";
        }
        private void frmEcoMain_Shown(object sender, EventArgs e)
        {
            // dtQueue is seeded before any timer starts because tableQueue reads its rows and
            // columns.
            using (shardBusiness = new ShardBusiness())
            {
                dtQueue = shardBusiness.genDataTableQueue();
            }

            timerGetQueue.Start();
            timerUpdateQueue.Start();
            timerBring.Start();
        }
        private void timerGetQueue_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps ticks from overlapping while GetQueue runs; the Start at the
            // end makes the next tick come 1000 ms after this one finishes.
            timerGetQueue.Stop();
            timerGetQueue.Dispose();
            try
            {
                using (shardBusiness = new ShardBusiness())
                {
                    shardBusiness.GetQueue();
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed so polling continues.
                vLog.WriteLogError("timerGetQueue_Tick Error : " + ex.ToString());
            }

            timerGetQueue.Start();
        }
        private void timerUpdateDisplay_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any exception is logged and not rethrown.
                using (shardBusiness = new ShardBusiness())
                {
                    shardBusiness.UpdateQueueOnDisplay();
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("timerUpdateDisplay_Tick Error : " + ex.ToString());
            }
        }
        private void timerUpdateQueue_Tick(object sender, EventArgs e)
        {
            // Stopped for the whole pass, so a slow database read delays the next poll rather than
            // overlapping it; the timer is restarted after the catch whatever happens.
            timerUpdateQueue.Stop();
            timerUpdateQueue.Dispose();
            try
            {
                // Row index kept in step with the foreach position, because GetDataRow reads by
                // index rather than from dr.
                int count = 0;
                //1) Check Internet Connection
                if (vFunction.CheckInternetConnection())
                {
                    DataTable dtCurrentQ = vDatabase.GetQ();
                    if (dtCurrentQ != null)
                    {
                        foreach (DataRow dr in dtCurrentQ.Rows)
                        {
                            string counter = vFunction.GetDataRow(dtCurrentQ, count, "CalledBy");
                            string queueNo = vFunction.GetDataRow(dtCurrentQ, count, "QueueNo");

                            // The display is reordered before the entry is marked with
                            // CallCompUpdate.
                            tableQueue(counter, queueNo);

                            vDatabase.CallCompUpdate(vFunction.GetDataRow(dtCurrentQ, count, "QueueNo"));
                            // Each handled call resets the flash to a full 14-tick cycle; when one
                            // poll returns several rows, only the last one's flash is left
                            // running.
                            isBringCount = 0;
                            isBringFlag = true;
                            timerBring.Start();

                            vLog.WriteLogEvent("No.[" + count.ToString() + "]" +
                                " QueueNo :" + vFunction.GetDataRow(dtCurrentQ, count, "QueueNo") +
                                " CalledDateTime : " + vFunction.GetDataRow(dtCurrentQ, count, "CalledDateTime") +
                                " CalledBy :" + vFunction.GetDataRow(dtCurrentQ, count, "CalledBy"));

                            count++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("timerUpdateQueue_Tick Error : " + ex.ToString());
            }
            timerUpdateQueue.Start();
        }

        /// <summary>
        /// Rebuilds dtQueue with the called counter on top. Example with rows A:10, B:20, C:30,
        /// D:40: call (C,31) matches row 3, so the rows become C:31, A:10, B:20, D:40 and row 1
        /// flashes; call (E,50) matches nothing, so E:50 is put first and all four old rows follow,
        /// giving five rows of which only the top four are shown or read later; call (B,20) matches
        /// unchanged, so the order stays and row 2 flashes.
        /// </summary>
        private void tableQueue(string counterNo, string queueNo)
        {
            try
            {
                string[] OldQueueNo = new string[4];
                string[] OldCounterNo = new string[4];
                string[] NewQueueNo = new string[4];
                string[] NewCounterNo = new string[4];

                // With fewer than four rows the Old arrays stay null and the rebuilt rows take
                // null values.
                if (dtQueue.Rows.Count >= 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        OldCounterNo[i] = dtQueue.Rows[i][0].ToString();
                        OldQueueNo[i] = dtQueue.Rows[i][1].ToString();
                    }
                }

                int k = 0;
                // Index of the matched row to drop; 100 lies outside 0 to 3, so no row is dropped
                // until a match sets it.
                int Del = 100; //Stations
                bool isAddQueue = true;//Flag Check Add Queue
                bool isPass = false;
                bool isNotChange = false;

                foreach (DataRow drNew in dtQueue.Rows)
                {
                    // Only the top four rows are searched. If a counter appears in more than one
                    // of them, the last match sets Del and the flash row, and any match with the
                    // same queue number sets isNotChange.
                    if (k < 4)
                    {
                        NewCounterNo[k] = vFunction.GetDataRow(dtQueue, k, "CalledBy");// New CounterNo
                        NewQueueNo[k] = vFunction.GetDataRow(dtQueue, k, "QueueNo");// New QueueNo
                        if (counterNo == NewCounterNo[k])// Station is Match.
                        {
                            Del = k;
                            counterBlinkButton = (k + 1).ToString();
                            queueNoBlinkButton = (k + 1).ToString();
                            isAddQueue = false;
                            isPass = true;
                            if (queueNo == NewQueueNo[k])
                            {
                                isNotChange = true;
                            }
                        }
                    }
                    k++;
                }
                if (isAddQueue)
                {
                    dtQueue.Rows.Clear();
                    drQueue = dtQueue.NewRow();
                    drQueue["CalledBy"] = counterNo;
                    drQueue["QueueNo"] = queueNo;
                    dtQueue.Rows.Add(drQueue);
                    counterBlinkButton = "1";
                    queueNoBlinkButton = "1";

                    for (int i = 0; i < 4; i++)
                    {
                        drQueue = dtQueue.NewRow();
                        drQueue["CalledBy"] = OldCounterNo[i];
                        drQueue["QueueNo"] = OldQueueNo[i];
                        dtQueue.Rows.Add(drQueue);
                    }

                }
                if (!isAddQueue)
                {
                    if (isPass && !isNotChange)
                    {
                        // Matched row with a new queue number: the new entry goes first and the
                        // old rows follow with row Del skipped, so the total stays four.
                        dtQueue.Rows.Clear();
                        drQueue = dtQueue.NewRow();
                        drQueue["CalledBy"] = counterNo;
                        drQueue["QueueNo"] = queueNo;
                        dtQueue.Rows.Add(drQueue);
                        counterBlinkButton = "1";
                        queueNoBlinkButton = "1";

                        for (int j = 0; j < 4; j++)
                        {
                            if (j != Del)
                            {
                                drQueue = dtQueue.NewRow();
                                drQueue["CalledBy"] = OldCounterNo[j];
                                drQueue["QueueNo"] = OldQueueNo[j];
                                dtQueue.Rows.Add(drQueue);
                            }
                        }
                    }
                }
                if (!isAddQueue && isPass != false && isNotChange)
                {
                    // Same counter and same queue number: the old order is kept, and the flash row
                    // stays the matched row chosen in the loop.
                    dtQueue.Rows.Clear();
                    for (int j = 0; j < 4; j++)
                    {
                        drQueue = dtQueue.NewRow();
                        drQueue["CalledBy"] = OldCounterNo[j];
                        drQueue["QueueNo"] = OldQueueNo[j];
                        dtQueue.Rows.Add(drQueue);
                    }
                }
                // Throws if dtQueue ends with fewer than four rows; the catch below logs only the
                // message and leaves the buttons partly updated.
                lbchanel4.Text = dtQueue.Rows[3][0].ToString();
                lbQueueChanel4.Text = dtQueue.Rows[3][1].ToString();
                lbchanel3.Text = dtQueue.Rows[2][0].ToString();
                lbQueueChanel3.Text = dtQueue.Rows[2][1].ToString();
                lbchanel2.Text = dtQueue.Rows[1][0].ToString();
                lbQueueChanel2.Text = dtQueue.Rows[1][1].ToString();
                lbchanel1.Text = dtQueue.Rows[0][0].ToString();
                lbQueueChanel1.Text = dtQueue.Rows[0][1].ToString();
                // Converts the one-based row number to an index 0 to 3.
                int blinkRow = Convert.ToInt32(counterBlinkButton) - 1;
                counterBlink = dtQueue.Rows[blinkRow][0].ToString();
                queueNoBlink = dtQueue.Rows[blinkRow][1].ToString();

            }
            catch (Exception ex)
            {
                vLog.WriteLogError(" Table_Q Exception: " + ex.Message);
            }

        }
        private void timerBring_Tick(object sender, EventArgs e)
        {
            // Paused while the row is redrawn and started again once the state is updated.
            timerBring.Stop();
            timerBring.Dispose();
            try
            {
                // The flag begins each cycle as true, so tick 1 blanks and tick 2 restores. After
                // 14 ticks (14 × 500 ms = 7 s) the even count means the row is left showing its
                // values.
                if (isBringFlag)
                {
                    AppendTextBtnCh01("");
                    AppendTextBtnQ_NCh01("");
                    isBringFlag = false;
                }
                else
                {
                    AppendTextBtnCh01(counterBlink);
                    AppendTextBtnQ_NCh01(queueNoBlink);
                    isBringFlag = true;
                }
                timerBring.Start();
                isBringCount++;
                if (isBringCount >= 14) // 500 *14 = 7 Sec.
                {
                    timerBring.Stop();
                    timerBring.Dispose();
                }
            }
            catch (Exception ex)
            {
                // On failure the cycle restarts from a blanking tick at 500 ms with a fresh count.
                isBringCount = 0;
                isBringFlag = true;
                vLog.WriteLogError(" tmBring_Tick Exception: " + ex.Message);

                timerBring.Stop();
                timerBring.Dispose();
                timerBring.Interval = 500;
                timerBring.Start();

            }
        }

        public void UpdateTextBoxbBtnCh01(string text)
        {
            // Call the method that updates the form's TextBox. 
            AppendTextBtnCh01(text);
        }
        /// <summary>
        /// Writes text only to the counter button of the highlighted row, colours it green and
        /// greys the other three; a value other than "1" to "4" falls back to row 1. Calls from
        /// another thread are first passed to the UI thread with Invoke.
        /// </summary>
        public void AppendTextBtnCh01(string text)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(AppendTextBtnCh01), new object[] { text });
                return;
            }

            if (queueNoBlinkButton == "1")
            {
                lbchanel1.Text = text;
                lbchanel1.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbchanel2.ForeColor = System.Drawing.Color.Gray;
                lbchanel3.ForeColor = System.Drawing.Color.Gray;
                lbchanel4.ForeColor = System.Drawing.Color.Gray;
            }
            else if (queueNoBlinkButton == "2")
            {
                lbchanel2.Text = text;
                lbchanel2.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbchanel1.ForeColor = System.Drawing.Color.Gray;
                lbchanel3.ForeColor = System.Drawing.Color.Gray;
                lbchanel4.ForeColor = System.Drawing.Color.Gray;
            }
            else if (queueNoBlinkButton == "3")
            {
                lbchanel3.Text = text;
                lbchanel3.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbchanel1.ForeColor = System.Drawing.Color.Gray;
                lbchanel2.ForeColor = System.Drawing.Color.Gray;
                lbchanel4.ForeColor = System.Drawing.Color.Gray;
            }
            else if (queueNoBlinkButton == "4")
            {
                lbchanel4.Text = text;
                lbchanel4.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbchanel1.ForeColor = System.Drawing.Color.Gray;
                lbchanel2.ForeColor = System.Drawing.Color.Gray;
                lbchanel3.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                lbchanel1.Text = text;
                lbchanel1.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbchanel2.ForeColor = System.Drawing.Color.Gray;
                lbchanel3.ForeColor = System.Drawing.Color.Gray;
                lbchanel4.ForeColor = System.Drawing.Color.Gray;
            }
        }

        public void UpdateTextBoxbBtnQ_NCh01(string text)
        {
            // Call the method that updates the form's TextBox. 
            AppendTextBtnQ_NCh01(text);
        }
        /// <summary>
        /// Same as AppendTextBtnCh01 for the queue-number buttons. The Invoke goes through
        /// UpdateTextBoxbBtnQ_NCh01, which calls this method again on the UI thread.
        /// </summary>
        public void AppendTextBtnQ_NCh01(string text)
        {
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTextBoxbBtnQ_NCh01), new object[] { text });
                return;
            }

            if (counterBlinkButton == "1")
            {
                lbQueueChanel1.Text = text;
                lbQueueChanel1.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbQueueChanel2.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel3.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel4.ForeColor = System.Drawing.Color.Gray;
            }
            else if (counterBlinkButton == "2")
            {
                lbQueueChanel2.Text = text;
                lbQueueChanel2.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbQueueChanel1.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel3.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel4.ForeColor = System.Drawing.Color.Gray;
            }
            else if (counterBlinkButton == "3")
            {
                lbQueueChanel3.Text = text;
                lbQueueChanel3.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbQueueChanel1.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel2.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel4.ForeColor = System.Drawing.Color.Gray;
            }
            else if (counterBlinkButton == "4")
            {
                lbQueueChanel4.Text = text;
                lbQueueChanel4.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbQueueChanel1.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel2.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel3.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                lbQueueChanel1.Text = text;
                lbQueueChanel1.ForeColor = System.Drawing.Color.FromArgb(0, 176, 80);
                lbQueueChanel2.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel3.ForeColor = System.Drawing.Color.Gray;
                lbQueueChanel4.ForeColor = System.Drawing.Color.Gray;
            }
        }
    }
}
