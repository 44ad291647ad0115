/*
 * Relative queue endpoints; GetQueue carries a literal [branchId] token to replace, not a
 * string.Format slot.
 */
namespace VELRORA.Const
{
    public class QueueConst
    {
    

        public class QueueEndpoint
        {
            public const string GetQueue = @"Queue/[branchId]";
            public const string DisplayCallQueue = @"Queue/DisplayCall";
            public const string DisplayShowQueue = @"Queue/DisplayShow";
        }
    }
}
