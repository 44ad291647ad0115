/*
 * Holds the application name constant, "DOF".
 */
namespace VELRORA.Const
{
    public class FeatureSettingConst
    {
        public const string AppName = "DOF";
    }
}
