/*
 * Holds a service's base address with the application id and key.
 */
namespace VELRORA.Model
{
    public class AppSettingModel
    {
        public string BaseUrl { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }
    }
}
