using System.Collections.Generic;

namespace VELRORA.Model.Queue
{
    /// <summary>
    /// The answer of QueueConst.QueueEndpoint.GetQueue: the branch's queues, one per type.
    /// </summary>
    public class ResGetQueue
    {
        public List<Queues> Queues { get; set; }
    }

    public class Queues
    {
        /// <summary>
        /// The type's code, as QueueType's Code() gives it.
        /// </summary>
        public string Types { get; set; }
        public List<RunningQueue> Running_queue { get; set; }
    }

    public class RunningQueue
    {
        public int RunningId { get; set; }
        public string Counter { get; set; }
        public bool Cut { get; set; }
        public bool? DisplayCall { get; set; }
        public bool? DisplayShow { get; set; }
    }

    /// <summary>
    /// The body of DisplayCallQueue and DisplayShowQueue: the entry that was announced or shown.
    /// </summary>
    public class ReqDisplayQueue
    {
        public string BranchId { get; set; }
        public string Types { get; set; }
        public int RunningId { get; set; }
    }
}
