/*
 * Reports whether a named feature is switched on. The settings are loaded into Master.features on
 * first use and retried on every call while they stay null; no settings means false. Only
 * featureName is lowercased, so a stored Name matches only if it is already lowercase.
 */
using VELRORA.Model;
using VELRORA.Model.Feature;
using VELRORA.Service.Base;
using System.Linq;

namespace VELRORA.Extension
{
    public static class FeatureSettingExtensions
    {
        public static bool FeatureActive(this string featureName)
        {
            if (Master.features == null)
            {
                Master.features = FeatureService.GetFeatureSettings("");
            }
            if (Master.features == null)
            {
                return false;
            }
            var items = Master.features.FeatureSettings?.FirstOrDefault(x => x.Name == featureName.ToLower());
            return items != null && items.Active;
        }
    }
}
