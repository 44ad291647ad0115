/*
 * Carries a branch profile answer: one profile object holding the branch name, operating time and
 * cutoff time, all as plain strings.
 */
namespace VELRORA.Model.Profile
{
    /// <summary>
    /// The answer of ServerlessEndPoint.getProfile.
    /// </summary>
    public class ResGetProfile
    {
        public BranchProfile profile { get; set; }
    }

    public class BranchProfile
    {
        public string branchName { get; set; }
        public string operatingDatetime { get; set; }
        public string cutoffTime { get; set; }
    }
}
