/*
 * Builds connection settings for two web services. Each base URL comes from the application's
 * appSettings, with a built-in fallback when the key is missing, while the app credentials are
 * fixed in code.
 */
using System.Configuration;
using VELRORA.Model;

namespace VELRORA
{
    public static class AppSetting
    {
        public static AppSettingModel ServerlessAPI
        {
            get
            {
                // Every get returns a new model, so a caller can change the returned object
                // without affecting later reads.
                return new AppSettingModel()
                {
                    BaseUrl = ConfigurationManager.AppSettings["ServerlessApiUrl"] ?? "https://pos.example/posserverless/api",
                    AppId = "YOUR_APP_ID",
                    AppKey = "YOUR_APP_KEY"
                };
            }
        }


        public static AppSettingModel POSWebAPI
        {
            get
            {
                // The ?? fallback applies only when the key is absent; an empty configured value
                // is kept as is.
                return new AppSettingModel()
                {
                    BaseUrl = ConfigurationManager.AppSettings["POSWebApiUrl"] ?? "https://pos.example/poswebapi",
                    AppId = "YOUR_APP_ID",
                    AppKey = "YOUR_APP_KEY"
                };
            }
        }
    }
}
