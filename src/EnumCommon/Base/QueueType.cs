/*
 * Queue kinds; QueueCodeName keys its labels by each member's Code() string.
 */
namespace VELRORA.EnumCommon.Base
{
    public enum QueueType
    {

        Easyship,
        Prioritylane,
        Fastlane,
        Dropoff,
        Morefivebox,
        Lessfivebox

    }
}
