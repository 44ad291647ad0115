using Newtonsoft.Json;
using System.Collections.Generic;

namespace VELRORA.Model.Feature
{
    /// <summary>
    /// This is the Response of Get Featuresetting without charts
    /// </summary>
    public class ResGetFeatureSetting
    {
        /// <summary>
        ///  this is the name of the application
        /// </summary>
        [JsonProperty("app_name")]
        public string AppName { get; set; }
        /// <summary>
        /// this is the Featursettings List
        /// </summary>
        [JsonProperty("feature_settings")]
        public List<FeatureSettings> FeatureSettings { get; set; }
       
    }
    /// <summary>
    /// this is the name of features
    /// </summary>
    public class FeatureSettings
    {
        /// <summary>
        /// the Json name value is name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        ///  the Json name value is active
        /// </summary>
        [JsonProperty("active")]
        public bool Active { get; set; }
    }
}
