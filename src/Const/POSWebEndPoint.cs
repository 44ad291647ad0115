/*
 * Feature-setting endpoint template: {0} takes the branch id and {1} the app name.
 */
namespace VELRORA.Const
{
    public class POSWebEndPoint
    {
    
        public const string getFeature = @"pos/feature-setting?branch_Id={0}&app_name={1}";

    }
}
