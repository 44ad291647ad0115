/*
 * Talks to the serverless queue API for one branch. GetQueue reads the branch's queues.
 * DisplayCallQueue and DisplayShowQueue both post the same ReqDisplayQueue body through Report and
 * differ only in endpoint. Every call logs and swallows its exceptions, so a polling screen keeps
 * running when the service is down or answers with an error.
 */
using System;
using BusCom;
using VELRORA.Const;
using VELRORA.Model;
using VELRORA.Model.Queue;

namespace VELRORA.Service.Base
{
    public static class QueueService
    {
        private static LogFile vLog = new LogFile();

        /// <summary>
        /// The branch's queues from the serverless API; Queues is null when the call fails.
        /// </summary>
        public static ResGetQueue GetQueue(string branch)
        {
            try
            {
                var api = Master.sApiServerless;
                // The branch id replaces the [branchId] placeholder in the endpoint. A JSON null
                // answer also becomes an empty ResGetQueue, so callers never receive null.
                return ServiceClient.Get<ResGetQueue>(api.urlApi, api.appId, api.appKey,
                    QueueConst.QueueEndpoint.GetQueue.Replace("[branchId]", branch)) ?? new ResGetQueue();
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("QueueService.GetQueue : " + ex.Message);
                return new ResGetQueue();
            }
        }

        /// <summary>
        /// Reports that the entry has been announced.
        /// </summary>
        public static void DisplayCallQueue(string branch, string types, int runningId)
        {
            Report(QueueConst.QueueEndpoint.DisplayCallQueue, branch, types, runningId);
        }

        /// <summary>
        /// Reports that the entry has been shown on the board.
        /// </summary>
        public static void DisplayShowQueue(string branch, string types, int runningId)
        {
            Report(QueueConst.QueueEndpoint.DisplayShowQueue, branch, types, runningId);
        }

        private static void Report(string endpoint, string branch, string types, int runningId)
        {
            try
            {
                var api = Master.sApiServerless;
                ServiceClient.Post(api.urlApi, api.appId, api.appKey, endpoint,
                    new ReqDisplayQueue { BranchId = branch, Types = types, RunningId = runningId });
                // The event is logged only after the post returns without throwing.
                vLog.WriteLogEvent("QueueService " + endpoint + " : " + types + " " + runningId);
            }
            catch (Exception ex)
            {
                vLog.WriteLogError("QueueService " + endpoint + " : " + ex.Message);
            }
        }
    }
}
