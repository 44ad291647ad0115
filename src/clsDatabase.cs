/*
 * Runs the SQL behind a queue-calling display: it reads today's entries from tb_JalratroQueue,
 * moves them between call states, and builds banner, opening-hours and cut-off texts from
 * tb_Profile. Queue state lives in the CalledCount column: GetCallQueue lists today's entries at
 * 1, CallCompUpdateCallQueue sets an entry to 100 and stamps CalledDateTime, GetQ picks the oldest
 * entry at 100, and CallCompUpdate sets it to 200. Every query goes through the BusCom.DBHelper
 * instance, and most methods catch failures, log them, and return null or fixed fallback text
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VELRORA
{
    class clsDatabase : IDisposable
    {
        public static List<string> info = new List<string>();
        private BusCom.LogFile vLog = new BusCom.LogFile();
        private BusCom.DBHelper vDb = new BusCom.DBHelper();
        private BusCom.Converter vConv = new BusCom.Converter();
        private clsFunction vFunction = new clsFunction();

        private bool disposedValue = false;
        private static String processToEnd = "VELRORA";
        private static String postProcess = Application.StartupPath + @"\" + processToEnd + ".exe";
        public static string updater = Application.StartupPath + @"\update.exe";

        /// <summary>
        /// Follows the standard dispose pattern, but no resources are released; disposedValue only
        /// makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public DataTable GetQ()
        {
            try
            {
                // QueueNo is split into a leading letter and three single digits, e.g. A123 gives
                // QT=A, N3=1, N2=2, N1=3. Because N1 is taken from the right end, the split lines
                // up only for four-character numbers. Date style 112 is yyyymmdd, so only entries
                // created on the server's current day match.
                string sql = "SELECT TOP 1 QueueNo," +
                                "left(queueno,1) AS QT," +
                                "substring(queueno,2,1) AS N3," +
                                "substring(queueno,3,1) AS N2," +
                                "Right(queueno,1) AS N1," +
                                "[CreatedDate],[QueueTime],[IP],[CalledDateTime],[CalledBy],[CalledCount] " +
                             " FROM[tb_JalratroQueue] " +
                             "WHERE convert(varchar(8), CreatedDate, 112)= convert(varchar(8), GETDATE(),112) " +
                             "AND CalledDateTime is not null " +
                             " AND CalledCount=100 ORDER BY CalledDateTime";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                // An empty result and a failed query both return null.
                if (data.Rows.Count > 0)
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return null;
            }
        }

        public string GetStingDisplay()
        {
            try
            {
                // Joins company, branch, opening times and phone into one line ending in a run of
                // spaces. Only the first profile row is used; with no row or on error, a fixed
                // fallback text is returned.
                string sql = "SELECT CompanyName +' '+ branch_name+ ' ' + operating_datetime +' '+ ' Tel. '+ Sender_Mobile1 + '          ' as strDisplay  FROM tb_Profile";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                if (data.Rows.Count > 0)
                {
                    return data.Rows[0]["strDisplay"].ToString();
                }
                return "บริษัท ตัวอย่าง ขนส่ง จำกัด";
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return "บริษัท ตัวอย่าง ขนส่ง จำกัด";
            }
        }

        public string GetStingDisplayOperationTimeNormal()
        {
            try
            {
                string sql = "SELECT operating_datetime as strDisplay FROM tb_Profile";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                if (data.Rows.Count > 0)
                {
                    // GetDataRow reads column strDisplay from row 0 through clsFunction.
                    return vFunction.GetDataRow(data, 0, "strDisplay");
                }
                return "บริษัท ตัวอย่าง ขนส่ง จำกัด";
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return "บริษัท ตัวอย่าง ขนส่ง จำกัด";
            }
        }
        public string GetStingDisplayOperationTimeNormalTime()
        {
            try
            {
                string sql = "SELECT operating_datetime as strDisplay FROM tb_Profile";
                DataTable data = vDb.OpenDataTable(sql, "tb");

                if (data.Rows.Count > 0)
                {
                    string result = vFunction.GetDataRow(data, 0, "strDisplay");
                    // The raw opening-time text is reduced by clsFunction.StingDisplayNormal; with
                    // no row or on error, the fixed range 08:00-18:00น. is returned.
                    return vFunction.StingDisplayNormal(result);
                }

                return "08:00-18:00น.";
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return "08:00-18:00น.";
            }
        }
        public string GetStingDisplayOperationTimeHoliday()
        {
            try
            {
                string sql = "SELECT operating_datetime as strDisplay FROM tb_Profile";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                if (data.Rows.Count > 0)
                {
                    string result = vFunction.GetDataRow(data, 0, "strDisplay");
                    // Same as above, but the text is reduced by StingDisplayHoliday, and the
                    // fallback is a single dash.
                    return vFunction.StingDisplayHoliday(result);
                }
                return "-";
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return "-";
            }
        }

        public string GetStingDisplayOperationTimeHolidayTime()
        {
            try
            {
                string sql = "SELECT operating_datetime as strDisplay FROM tb_Profile";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                if (data.Rows.Count > 0)
                {
                    string result = vFunction.GetDataRow(data, 0, "strDisplay");
                    string[] splitDelimiters = new string[] { ",", "!", "?", ";", " " };
                    // Splits on commas, punctuation and spaces and drops empty pieces; the sixth
                    // piece is returned with the suffix น.. For example, "A B C D E 09:00-12:00"
                    // gives 09:00-12:00น., while text with five or fewer pieces gives a dash.
                    string[] words = result.Split(splitDelimiters, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 5)
                    {
                        return words[5] + "น.";
                    }
                    return "-";
                }
                return "-";
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return "-";
            }
        }

        public string GetStingDisplayCutOffTime()
        {
            try
            {
                // Builds the branch name plus the cut-off time in parentheses inside the SQL;
                // cutoff_time is also selected, but only the combined column is returned.
                string sql = "SELECT BranchName+ ' (ตัดรอบ'+' '+cutoff_time +'น.)' as CutOfftime,cutoff_time  FROM tb_Profile";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                if (data.Rows.Count > 0)
                {
                    return vFunction.GetDataRow(data, 0, "CutOfftime");
                }
                return "บริษัท ตัวอย่าง ขนส่ง จำกัด";
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return "บริษัท ตัวอย่าง ขนส่ง จำกัด";
            }
        }

        public string GetStingBranch()
        {
            // This method has no try/catch, so any exception from ExecuteScalar reaches the
            // caller; the NOLOCK hint reads the profile without waiting on locks.
            string sql = "select top(1) BranchID from tb_Profile with(nolock)";
            return vDb.ExecuteScalar(sql);
        }

        public void CallCompUpdate(string QueueNo)
        {
            try
            {
                // Marks today's entry with this number as finished by setting CalledCount to 200.
                // A null number becomes empty, and single quotes are doubled so the value stays
                // inside the SQL string literal.
                string sql = "update tb_JalratroQueue set CalledCount=200 where QueueNo='" + (QueueNo ?? "").Replace("'", "''") + "' " +
                            "and  convert(varchar(8), CreatedDate, 112)= convert(varchar(8), GETDATE(), 112) ";
                bool result = vDb.Execute(sql);
                // The Execute result is only logged, so a failed update does not raise.
                vLog.WriteLogEvent("Update : QueueNo " + QueueNo + " Result : " + result);
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
            }
        }


        public bool TestConnection()
        {
            try
            {
                // Runs a constant query and parses its value, so any connection or read error
                // throws and is reported as false.
                DataTable data = vDb.OpenDataTable("SELECT 0 as NUM", "dt");
                vFunction.StringToInt16(vFunction.GetDataRow(data, 0, "NUM"));
                return true;
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("TestConnection :" + ex.Message);
                return false;
            }
        }

        public DataTable GetCallQueue()
        {
            try
            {
                // Uses the same column split and date filter as GetQ, but returns every entry
                // waiting at CalledCount 1, ordered by creation time and then number, so row 0 is
                // the earliest waiting entry.
                string sql = "SELECT QueueNo," +
                        "left(queueno,1) AS QT," +
                        "substring(queueno,2,1) AS N3," +
                        "substring(queueno,3,1) AS N2," +
                        "Right(queueno,1) AS N1," +
                        "[CreatedDate],[QueueTime],[IP],[CalledDateTime],[CalledBy],[CalledCount] " +
                     " FROM[tb_JalratroQueue] " +
                     "WHERE convert(varchar(8), CreatedDate, 112)= convert(varchar(8), GETDATE(),112) " +
                     "AND CalledDateTime is not null " +
                     " AND CalledCount=1 ORDER BY CreatedDate,QueueNo";
                DataTable data = vDb.OpenDataTable(sql, "tb");
                if (data.Rows.Count > 0)
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
                return null;
            }
        }

        public void CallCompUpdateCallQueue(string QueueNo)
        {
            try
            {
                // Sets CalledCount to 100 and stamps CalledDateTime with the server time; this is
                // what makes the entry visible to GetQ and sets its place in GetQ's ordering.
                string sql = "update tb_JalratroQueue set CalledCount=100, CalledDateTime=getdate() where QueueNo='" + (QueueNo ?? "").Replace("'", "''") + "' " +
                            "and  convert(varchar(8), CreatedDate, 112)= convert(varchar(8), GETDATE(), 112) ";
                bool result = vDb.Execute(sql);
                vLog.WriteLogEvent("Update : QueueNo " + QueueNo + " Result : " + result);
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("Exception: " + ex.Message);
            }
        }
    }
}
