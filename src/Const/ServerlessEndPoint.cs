namespace VELRORA.Const
{
    /// <summary>
    /// A {0} value that contains '/' adds extra path segments to the relative path.
    /// </summary>
    public class ServerlessEndPoint
    {
        /// <summary>
        /// <example>
        /// Call...
        /// <code>
        ///   string apiURL = string.Format(ServerlessEndPoint.getProfile, "Url");
        /// </code>
        /// {0} = Guard URL
        /// </example>
        /// </summary>
        public const string getProfile = @"MasterData/GetProfile/{0}";

        
    }
}
