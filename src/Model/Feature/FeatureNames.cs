namespace VELRORA.Model.Feature
{
    /// <summary>
    /// Feature names as FeatureActive takes them; it compares them lowercased.
    /// </summary>
    public static class FeatureNames
    {
        public const string jalratro_go = "jalratro_go";
        public const string QueueServerlessV2 = "QueueServerlessV2";
    }
}
