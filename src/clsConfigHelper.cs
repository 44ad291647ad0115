/*
 * Loads and saves application settings, mostly through clsIniHelper's INI file and partly through
 * the executable's appSettings, and logs problems through one shared static log. ReadSystem and
 * WriteSystem round-trip the sound flag and font names in the SYSTEM section, supplying defaults
 * for blank values. read_database_config assembles connection details and decrypts the stored
 * credentials, and the video-version helpers read and seed version strings. Every method builds
 * its own clsIniHelper, so no INI state is held between calls.
 */
using System;
using System.Configuration;
using System.Reflection;
using static VELRORA.clsMasterHelper;

namespace VELRORA
{
    class clsConfigHelper
    {
        public static BusCom.LogFile vLog = new BusCom.LogFile();

        public static clsMasterHelper.System ReadSystem()
        {
            clsIniHelper inifile = new clsIniHelper();
            clsMasterHelper.System system = new clsMasterHelper.System();

            string vSound = inifile.ReadIniString("SYSTEM", "Sound");
            // A blank value means sound is off. bool.Parse accepts True or False in any letter
            // case, so the upper-case text WriteSystem stores reads back correctly, while any
            // other text is logged and treated as off.
            if (vSound != "")
            {
                try
                {
                    system.sound = bool.Parse(vSound);
                }
                catch (Exception ex)
                {
                    system.sound = false;
                    vLog.WriteLogError("clsConfig.ReadSystem() -> Cannot read config use sound| Exception: " + ex.Message);
                }
            }
            else
            {
                system.sound = false;
            }

            //font
            string vTH_Font = inifile.ReadIniString("SYSTEM", "TH_FONT");
            // Blank font entries fall back to fixed default names, which are returned but not
            // written back to the file.
            if (vTH_Font != "")
                system.TH_Font = vTH_Font;
            else
                system.TH_Font = "TH SarabunPSK";

            string vEN_Font = inifile.ReadIniString("SYSTEM", "EN_FONT");
            if (vEN_Font != "")
                system.EN_Font = vEN_Font;
            else
                system.EN_Font = "Calibri";


            return system;
        }

        public static void WriteSystem(clsMasterHelper.System vSystem)
        {
            clsIniHelper inifile = new clsIniHelper();

            // Booleans are stored upper-cased, e.g. TRUE, which ReadSystem can still parse.
            inifile.IniWriteValue("SYSTEM", "Sound", vSystem.sound.ToString().ToUpper());
            vLog.WriteLogEvent("Save config to use sound is " + vSystem.sound.ToString().ToUpper());

            inifile.IniWriteValue("SYSTEM", "TH_FONT", vSystem.TH_Font);
            vLog.WriteLogEvent("Save config to thai font is " + vSystem.TH_Font);

            inifile.IniWriteValue("SYSTEM", "EN_FONT", vSystem.EN_Font);
            vLog.WriteLogEvent("Save config to english font is " + vSystem.EN_Font);
        }

        public static Database read_database_config()
        {
            clsIniHelper inifile = new clsIniHelper();
            Database database = new Database();
            database.dbServer = inifile.ReadIniString("DATABASE", "ServerIP");
            database.dbCatalog = inifile.ReadIniString("DATABASE", "DatabaseName");
            string vPassword = inifile.ReadIniString("DATABASE", "Password");
            string vUserID = inifile.ReadIniString("DATABASE", "UserID");
            // ServerIP and DatabaseName are read as plain text, but the password and user ID are
            // decrypted with clsCipherHelper's shared passphrase, so they must have been stored
            // encrypted with that same passphrase.
            database.dbPassword = clsCipherHelper.Decrypt(vPassword, clsCipherHelper.passphrase);
            database.dbUserID = clsCipherHelper.Decrypt(vUserID, clsCipherHelper.passphrase);

            return database;
        }

        public static void UpdateSetting(string key, string value)
        {
            // Opens the config file of the executing assembly; the key must already exist in
            // appSettings, since only its value is replaced and nothing is added.
            var configFile = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            var settings = configFile.AppSettings.Settings;
            settings[key].Value = value;
            configFile.Save();
            // Refreshing drops the cached appSettings section, so later
            // ConfigurationManager.AppSettings reads such as VIDEO_VERSION see the saved value.
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static string ReadVideoVersion()
        {
            try
            {
                clsIniHelper inifile = new clsIniHelper();
                string ReleaseVideoVersion = inifile.ReadIniString("QUEUE", "VIDEO_VERSION");
                // A missing or whitespace version is seeded as 0.0.1 and saved, so the first read
                // also creates the entry; any failure is logged and returns an empty string.
                if (string.IsNullOrWhiteSpace(ReleaseVideoVersion))
                {
                    ReleaseVideoVersion = "0.0.1";
                    inifile.IniWriteValue("QUEUE", "VIDEO_VERSION", ReleaseVideoVersion);
                }

                return ReleaseVideoVersion;
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("clsConfigHelper.ReadVideoVersion : " + ex.Message);
                return "";
            }
        }

        public static void WriteVideoReleaseVersion(string input)
        {
            try
            {
                clsIniHelper inifile = new clsIniHelper();
                // Writes to RELEASE_VIDEO_VERSION, a separate key from the VIDEO_VERSION entry
                // that ReadVideoVersion reads.
                inifile.IniWriteValue("QUEUE", "RELEASE_VIDEO_VERSION", input);
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("clsConfigHelper.ReadVideoVersion : " + ex.Message);
            }
        }

        public static string VIDEO_VERSION()
        {
            try
            {
                // Reads appSettings rather than the INI file. An absent key makes Get return null,
                // the ToString call then throws, and the catch turns that into an empty string.
                return ConfigurationManager.AppSettings.Get("VIDEO_VERSION").ToString();
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("clsConfigHelper.VIDEO_VERSION : " + ex.Message);
                return "";
            }
        }


        /// <summary>
        /// Unlike the other members, this is an instance method; on each call it copies the
        /// serverless API base URL, app id and key from AppSetting into a new object.
        /// </summary>
        public Model.Master.ApiServerless ReadApiServerless()
        {
            return new Model.Master.ApiServerless
            {
                urlApi = AppSetting.ServerlessAPI.BaseUrl,
                appId = AppSetting.ServerlessAPI.AppId,
                appKey = AppSetting.ServerlessAPI.AppKey,
            };
        }




    }
}
