using System;
using BusCom;
using VELRORA.Const;
using VELRORA.Model;
using VELRORA.Model.Profile;

namespace VELRORA.Service.Base
{
    public static class ProfileService
    {
        private static LogFile vLog = new LogFile();

        /// <summary>
        /// The branch profile from the serverless API; an answer without a profile when the call
        /// fails.
        /// </summary>
        public static ResGetProfile GetProfile(string branch)
        {
            try
            {
                var api = Master.sApiServerless;
                return ServiceClient.Get<ResGetProfile>(api.urlApi, api.appId, api.appKey,
                    string.Format(ServerlessEndPoint.getProfile, branch)) ?? new ResGetProfile();
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("ProfileService.GetProfile : " + ex.Message);
                return new ResGetProfile();
            }
        }
    }
}
