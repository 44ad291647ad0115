/*
 * Fetches one branch's feature settings from the POS web API. The branch and the application name
 * fill the endpoint template. Any failure, whether network, HTTP or parsing, is logged and turned
 * into a null result, so callers must check for null.
 */
using System;
using BusCom;
using VELRORA.Const;
using VELRORA.Model.Feature;

namespace VELRORA.Service.Base
{
    public static class FeatureService
    {
        private static LogFile vLog = new LogFile();

        /// <summary>
        /// The branch's feature settings from the POS web API; null when the call fails.
        /// </summary>
        public static ResGetFeatureSetting GetFeatureSettings(string branch)
        {
            try
            {
                var api = AppSetting.POSWebAPI;
                // The branch is the format's first argument and the application name its second.
                return ServiceClient.Get<ResGetFeatureSetting>(api.BaseUrl, api.AppId, api.AppKey,
                    string.Format(POSWebEndPoint.getFeature, branch, FeatureSettingConst.AppName));
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("FeatureService.GetFeatureSettings : " + ex.Message);
                return null;
            }
        }
    }
}
