using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Amazon.S3;
using Amazon.S3.Model;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELRORA.Tests
{
    /// <summary>
    /// Starts the API stand-in (stubs/server.py) and moto_server on the ports of App.config, and
    /// prepares Config.ini and the SQLite database beside the program, as stubs/start does.
    /// </summary>
    public class StandIns : IDisposable
    {
        /// <summary>
        /// The program's own folder, where VELRORA.exe, Config.ini and the database live.
        /// </summary>
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The nearest folder above Bin holding VELRORA.sln, the root for stubs/.
        /// </summary>
        public static readonly string Top = FindTop();
        private Process server;
        private readonly Process moto;

        public StandIns()
        {
            // The program and Clips build sound paths from the current directory, so it must be
            // the program's folder.
            Directory.SetCurrentDirectory(Bin);
            moto = Start("moto_server", "-p 5191", 5191);
            // Path-style addressing keeps the bucket name in the path, as the local endpoint
            // needs.
            using (AmazonS3Client s3 = new AmazonS3Client("testing", "testing", new AmazonS3Config { ServiceURL = "http://127.0.0.1:5191", ForcePathStyle = true }))
            {
                s3.PutBucket("velrora-video");
                foreach (string name in new[] { "promotion1.mp4", "promotion2.mp4", "other.txt" })
                    s3.PutObject(new PutObjectRequest { BucketName = "velrora-video", Key = "1.0.0/" + name, ContentBody = "placeholder " + name });
            }
            RestartServer();
        }

        /// <summary>
        /// The API stand-in anew, from stubs/server-data.json.
        /// </summary>
        public void RestartServer()
        {
            Stop(server);
            // A fresh copy of the data file undoes any state the previous test's reports changed.
            File.Copy(Path.Combine(Top, "stubs", "server-data.json"), Path.Combine(Bin, "server-state.json"), true);
            server = Start("python3", "\"" + Path.Combine(Top, "stubs", "server.py") + "\" 5181 \"" + Path.Combine(Bin, "server-state.json") + "\"", 5181);
        }

        public void Dispose()
        {
            Stop(server);
            Stop(moto);
        }

        private static Process Start(string file, string arguments, int port)
        {
            // Both output streams are read and discarded, so a full pipe never stalls the child
            // process.
            Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
            // Waits up to 100 tries of 200 ms, about 20 seconds, for the port to accept a
            // connection.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return process; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            throw new InvalidOperationException(file + " did not start");
        }

        private static void Stop(Process process)
        {
            // A null process, as on the first RestartServer, or an already-ended one is left
            // alone.
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        private static string FindTop()
        {
            string folder = Bin;
            while (!File.Exists(Path.Combine(folder, "VELRORA.sln")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            return folder;
        }

        public static void Ini(string branch = "B001", string serverIp = "localhost", string videoVersion = "0.0.0")
        {
            // Defaults give database mode on branch B001 with video version 0.0.0; remote tests
            // pass an empty server.
            File.WriteAllText(Path.Combine(Bin, "Config.ini"),
                "[DATABASE]\nServerIP=" + serverIp + "\n[BRANCH]\nBranchId=" + branch + "\n[QUEUE]\nVIDEO_VERSION=" + videoVersion + "\n");
        }

        /// <summary>
        /// A new database from src/Database/schema.sql with the branch profile and the given queue
        /// rows.
        /// </summary>
        public static void Database(params string[] rows)
        {
            string file = Path.Combine(Bin, "velrora-test.db");
            // Deleting first makes each call start from the schema only; a missing file is no
            // error for File.Delete.
            File.Delete(file);
            Sql(File.ReadAllText(Path.Combine(Bin, "Database", "schema.sql")) +
                "INSERT INTO tb_Profile VALUES ('B001', 'Sukhumvit 24', 'Sukhumvit 24', 'Example Parcel', " +
                "'Open Mon-Fri 08:00-18:00 Sat-Sun 09:00-15:00', '020000000', '16:30');" + string.Concat(rows));
        }

        /// <summary>
        /// A queue row created today; calledMinutes: when it was called, in minutes from now.
        /// </summary>
        public static string Row(string queueNo, string calledBy, int calledCount, int calledMinutes = 0)
        {
            // Created an hour ago; the called time is now plus calledMinutes, so -4 gives four
            // minutes ago and older calls sort first.
            return "INSERT INTO tb_JalratroQueue VALUES ('" + queueNo + "', datetime('now','localtime','-1 hours'), '09:00', '127.0.0.1', " +
                "datetime('now','localtime','" + calledMinutes + " minutes'), '" + calledBy + "', " + calledCount + ");";
        }

        public static string Sql(string sql)
        {
            // Each call opens its own connection, and ExecuteScalar returns the first column of
            // the first row, or an empty string for no value.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Bin, "velrora-test.db")))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        public static string CalledCounts()
        {
            // Sorted by number, for example "A042:100 B007:0".
            return Sql("SELECT group_concat(QueueNo || ':' || CalledCount, ' ') FROM (SELECT * FROM tb_JalratroQueue ORDER BY QueueNo)");
        }

        /// <summary>
        /// Sets a setting of the program for the length of a test.
        /// </summary>
        public static IDisposable Setting(string key, string value)
        {
            string old = ConfigurationManager.AppSettings[key];
            Write(key, value);
            // Disposing writes the previous value back, so a using block bounds the change.
            return new Undo(() => Write(key, old));
        }

        private static void Write(string key, string value)
        {
            // Opens this domain's configuration file, which the program also reads because it runs
            // in this domain.
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            // The key must already exist among the appSettings; Settings[key] is null otherwise.
            config.AppSettings.Settings[key].Value = value;
            config.Save();
            // Mono's RefreshSection keeps the loaded configuration; drop it so that it is read anew.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(system, null);
        }

        private class Undo : IDisposable
        {
            private readonly Action action;
            public Undo(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }

        /// <summary>
        /// Runs the program (Program.Main) as it is started, with args, and calls watch on the
        /// newest open form every 100 ms until it answers true; then ends the program. True when the
        /// program ended by itself or watch answered true, false after seconds.
        /// </summary>
        public static bool Run(string[] args, Func<Form, bool> watch, int seconds = 20)
        {
            // The deadline covers the whole run, including any message box that keeps the program
            // open.
            DateTime until = DateTime.Now.AddSeconds(seconds);
            bool done = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest open form, so a message box is seen before the screen behind it.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form != null && watch(form)) done = true;
                if (done || DateTime.Now > until)
                {
                    timer.Stop();
                    // Exit ends the program's message loop, which lets ExecuteAssembly return.
                    Application.Exit();
                }
            };
            timer.Start();
            // Runs Main on this thread, so the timer fires inside the program's own message loop.
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Bin, "VELRORA.exe"), args);
            timer.Stop();
            timer.Dispose();
            return done || DateTime.Now <= until;
        }

        public static string Text(Form form, string control)
        {
            // Searches all nested controls and takes the first match; a missing name throws.
            return form.Controls.Find(control, true)[0].Text;
        }

        public static T Get<T>(object target, string name)
        {
            // GetField sees private fields declared on the runtime type itself, not those
            // inherited from a base class.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static void Tick(object form, string handler)
        {
            // Handlers take (object, EventArgs), so a null sender with empty arguments stands for
            // a timer or load event.
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// A thread that stays alive, so that a form's sound loop is not started while the clips it
        /// queues are read.
        /// </summary>
        public static Thread Holder()
        {
            // A background thread, so it never keeps the test process alive.
            Thread thread = new Thread(() => Thread.Sleep(Timeout.Infinite)) { IsBackground = true };
            thread.Start();
            return thread;
        }

        /// <summary>
        /// The clips of one announcement as the program builds them.
        /// </summary>
        public static string[] Clips(string type, string digits, string counter, string footer)
        {
            // Clips("A", "042", "3", "CYVAVO03") gives KE_Please, A, 0, 4, 2, KE_Service, 3, KE_KA
            // and the footer: nine paths. The first eight are joined with backslashes and the
            // footer with Path.Combine, so the comparison is exact. digits needs at least three
            // characters.
            return new[] { "KE_Please", type, digits.Substring(0, 1), digits.Substring(1, 1), digits.Substring(2, 1), "KE_Service", counter, "KE_KA" }
                .Select(c => Directory.GetCurrentDirectory() + @"\sound\" + c + ".wav")
                .Concat(new[] { Path.Combine(Directory.GetCurrentDirectory(), "sound", "soundFooter", footer + ".wav") }).ToArray();
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            // Polls every 20 ms and answers false once the seconds have passed without the
            // condition holding.
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        public static string Log()
        {
            // The program writes one log per day, named by the date as yyyyMMdd.log under Log.
            return File.ReadAllText(Path.Combine(Bin, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
        }
    }

    /// <summary>
    /// Binds one StandIns to every class in the "program" collection; it is created before the
    /// first of their tests and disposed after the last.
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<StandIns>
    {
    }
}
