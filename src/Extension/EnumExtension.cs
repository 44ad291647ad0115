using System;

namespace VELRORA.Extension
{
    public static class EnumExtension
    {
        /// <summary>
        /// <para>this is the Extension of Enum to generate the ToSnakeCase method </para>
        /// <example>
        /// Call...
        /// <code>
        /// var data = QueueType.Easyship.Code();
        /// </code>
        /// Data Is ... -> easyship
        /// </example>
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static string Code(this Enum enumValue)
        {
            // The code is the member name in snake case, so renaming an enum member also changes
            // its code and every key built from it.
            return enumValue.ToString().ToSnakeCase();
        }

    }
}
