using VELRORA.Model.Feature;
using VELRORA.Model.Profile;

namespace VELRORA.Model
{
    /// <summary>
    /// What the program keeps of the branch once read: its features, the serverless API it talks to
    /// and its profile.
    /// </summary>
    public static class Master
    {
        public static ResGetFeatureSetting features;
        public static ApiServerless sApiServerless;
        public static BranchProfile sProfile;

        public class ApiServerless
        {
            public string urlApi;
            public string appId;
            public string appKey;
        }
    }
}
