/*
 * Maps each QueueType to a display Locale, keyed by the member's Code() string. For these
 * single-capital names the code is just the lowercased name, e.g. Morefivebox gives "morefivebox".
 * Data builds a fresh dictionary on every call.
 */
using VELRORA.Extension;
using VELRORA.Model;
using System.Collections.Generic;
using System.Linq;

namespace VELRORA.EnumCommon.Base
{
    public static class QueueCodeName
    {
        public static Locale Name(this QueueType enumValue)
            => Name(enumValue.Code());

        public static string NameString(this QueueType enumValue)
           => Name(enumValue.Code()).ToString() ?? "";

        public static Locale Name(string code)
        {
            // FirstOrDefault scans the pairs; with no match, including a null code, it yields a
            // default pair whose Value is null, so a new empty Locale is returned.
            return Data().FirstOrDefault(m => m.Key.Equals(code)).Value ?? new Locale();
        }

        public static Dictionary<string, Locale> Data()
        {
            Dictionary<string, Locale> _data = new Dictionary<string, Locale>
            {
                { QueueType.Easyship.Code(), Locale.Create("Easyship", "Easyship", null) },
                { QueueType.Prioritylane.Code(), Locale.Create("Prioritylane", "Prioritylane", null) },
                { QueueType.Fastlane.Code(), Locale.Create("Fastlane", "Fastlane", null) },
                { QueueType.Dropoff.Code(), Locale.Create("Dropoff", "Dropoff", null) },
                { QueueType.Morefivebox.Code(), Locale.Create("Morefivebox", "Morefivebox", null) },
                { QueueType.Lessfivebox.Code(), Locale.Create("Lessfivebox", "Lessfivebox", null) },

            };
            return _data;
        }


    }
}
