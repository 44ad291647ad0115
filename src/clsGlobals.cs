/*
 * Shared static image slot, null until some code assigns it.
 */
using System.Drawing;

namespace VELRORA
{
    public static class clsGlobals
    {
        public static Image picture_promote_ke01;
    }
}
