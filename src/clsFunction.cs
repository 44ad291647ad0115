using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using Amazon.S3;
using Amazon.S3.Model;

namespace VELRORA
{
    /// <summary>
    /// Shared helpers of the screens: table cells as text, the paths of the announcement clips, the
    /// promotion picture and videos, and the internet check.
    /// </summary>
    public class clsFunction
    {
        private BusCom.LogFile vLog = new BusCom.LogFile();

        /// <summary>
        /// The cell as text; "" where the table has no such row or column.
        /// </summary>
        public string GetDataRow(DataTable dt, int row, string column)
        {
            if (dt == null || row < 0 || row >= dt.Rows.Count || !dt.Columns.Contains(column))
                return "";
            return dt.Rows[row][column].ToString();
        }

        public short StringToInt16(string value)
        {
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// The weekday opening time of operating_datetime, e.g. "08:00-18:00น." from
        /// "เวลาทำการ จันทร์-ศุกร์ 08:00-18:00 น. เสาร์-อาทิตย์ 09:00-15:00 น.".
        /// </summary>
        public string StingDisplayNormal(string operatingDatetime)
        {
            string[] words = OperationWords(operatingDatetime);
            return words.Length > 5 ? words[2] + "น." : "-";
        }

        /// <summary>
        /// The holiday days of operating_datetime, e.g. "เสาร์-อาทิตย์".
        /// </summary>
        public string StingDisplayHoliday(string operatingDatetime)
        {
            string[] words = OperationWords(operatingDatetime);
            return words.Length > 5 ? words[4] : "-";
        }

        /// <summary>
        /// Split as clsDatabase.GetStingDisplayOperationTimeHolidayTime splits it.
        /// </summary>
        private static string[] OperationWords(string operatingDatetime)
        {
            return operatingDatetime.Split(new string[] { ",", "!", "?", ";", " " }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string get_counter()
        {
            return Directory.GetCurrentDirectory() + @"\sound\KE_Service.wav";
        }

        public string get_ka()
        {
            return Directory.GetCurrentDirectory() + @"\sound\KE_KA.wav";
        }

        public string GetQueuetype(string queueType)
        {
            return Directory.GetCurrentDirectory() + @"\sound\" + queueType + ".wav";
        }

        public string GetNumberSound(string number)
        {
            return Directory.GetCurrentDirectory() + @"\sound\" + number + ".wav";
        }

        /// <summary>
        /// Puts the picture at the setting PromotionPictureUrl into clsGlobals.picture_promote_ke01,
        /// or the built-in one when it can't be had.
        /// </summary>
        public void LoadPictureBoxFromWeb()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] data = client.DownloadData(ConfigurationManager.AppSettings["PromotionPictureUrl"]);
                    clsGlobals.picture_promote_ke01 = Image.FromStream(new MemoryStream(data));
                }
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("clsFunction.LoadPictureBoxFromWeb : " + ex.Message);
                clsGlobals.picture_promote_ke01 = Properties.Resources._4_01;
            }
        }

        /// <summary>
        /// When the version the INI wants (QUEUE VIDEO_VERSION) differs from the one the program's
        /// config holds, downloads the .mp4 files under that version's prefix of the S3 bucket into
        /// path, then records the version in the config and as the INI's release version.
        /// </summary>
        public void GetQDisplayVideoFromS3(string path)
        {
            try
            {
                string version = clsConfigHelper.ReadVideoVersion();
                if (version == clsConfigHelper.VIDEO_VERSION())
                    return;

                string bucket = ConfigurationManager.AppSettings["S3Bucket"];
                AmazonS3Config config = new AmazonS3Config { ServiceURL = ConfigurationManager.AppSettings["S3ServiceUrl"], ForcePathStyle = true };
                using (AmazonS3Client s3 = new AmazonS3Client(ConfigurationManager.AppSettings["S3AccessKey"], ConfigurationManager.AppSettings["S3SecretKey"], config))
                {
                    ListObjectsV2Response list = s3.ListObjectsV2(new ListObjectsV2Request { BucketName = bucket, Prefix = version + "/" });
                    foreach (S3Object video in list.S3Objects.Where(o => o.Key.EndsWith(".mp4")))
                    {
                        using (GetObjectResponse response = s3.GetObject(bucket, video.Key))
                        {
                            response.WriteResponseStreamToFile(Path.Combine(path, Path.GetFileName(video.Key)));
                        }
                        vLog.WriteLogEvent("Download video : " + video.Key);
                    }
                }

                clsConfigHelper.UpdateSetting("VIDEO_VERSION", version);
                clsConfigHelper.WriteVideoReleaseVersion(version);
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("clsFunction.GetQDisplayVideoFromS3 : " + ex.Message);
            }
        }

        /// <summary>
        /// True when the address in the setting InternetCheckUrl answers.
        /// </summary>
        public bool CheckInternetConnection()
        {
            try
            {
                WebRequest request = WebRequest.Create(ConfigurationManager.AppSettings["InternetCheckUrl"]);
                request.Timeout = 3000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
