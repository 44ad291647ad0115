using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace VELRORA.Extension
{
    public static class StringExtension
    {
        public static string UrlCombineHelper(this string baseUrl, string endpoint)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentNullException("baseUrl");

            if (string.IsNullOrWhiteSpace(endpoint))
                return baseUrl;

            baseUrl = baseUrl.TrimEnd('/');
            endpoint = endpoint.TrimStart('/');

            return string.Concat(baseUrl, "/", endpoint);
        }



        /// <summary>
        /// <para>this is the Extension of SnakeCase to generate the ToString method </para>
        /// <example>
        /// Call...
        /// <code>
        /// string str1 = "Easyship".ToSnakeCase();
        /// string str2 = "EasyShip".ToSnakeCase();
        /// string str3 = "easyShip".ToSnakeCase();
        /// string str4 = "easy_Ship".ToSnakeCase();
        /// string str5 = "Easy_Ship".ToSnakeCase();
        /// string str6 = "easyShip_2".ToSnakeCase();
        /// string str7 = "EasyShip_2".ToSnakeCase();
        /// string str8 = "easyship_Two".ToSnakeCase();
        /// string str9 = "EasyShip_Two".ToSnakeCase();
        /// string str10 = "easyship_2_Three".ToSnakeCase();
        /// string str11 = "EasyShip_2_Three".ToSnakeCase();
        /// </code>
        /// Data Is ... -> easyship
        /// </example>
        /// </summary>
        /// <param name="str">const string</param>
        /// <returns>Return string</returns>
        public static string ToSnakeCase(this string str)
        {
            // An underscore goes before an upper-case letter only when the previous letter is
            // lower case and the letter is neither first nor last. "EasyShip" gives "easy_ship",
            // "EasyShiP" gives "easy_ship", "ABc" gives "abc", and single-capital names like
            // "Easyship" give "easyship".
            return string.Concat(str.Select((x, i) => i > 0 && i < str.Length - 1 && char.IsUpper(x) && !char.IsUpper(str[i - 1]) ? $"_{x}" : x.ToString())).ToLower();
        }

        /// <summary>
        /// <para>this is the Extension of Snake_Case to generate the ToString method </para>
        /// <example>
        /// Call...
        /// <code>
        /// string str1 = "easyship".ToPascalCase();
        /// string str2 = "Easyship".ToPascalCase();
        /// string str3 = "easy_ship".ToPascalCase();
        /// string str4 = "Easy_Ship".ToPascalCase();
        /// string str5 = "easy_ship_2".ToPascalCase();
        /// string str6 = "Easy_Ship_2".ToPascalCase();
        /// string str7 = "easyship_two".ToPascalCase();
        /// string str8 = "Easyship_Two".ToPascalCase();
        /// string str9 = "easyship_2_three".ToPascalCase();
        /// string str10 = "easyship_2_three".ToPascalCase();
        /// </code>
        /// Data Is ... -> Easyship
        /// </example>
        /// </summary>
        /// <param name="str">string str</param>
        /// <returns>Return string</returns>
        public static string ToPascalCase(this string str)
        {
            // Only strings made wholly of letter runs match. Any underscore or digit makes the
            // match fail, and the result is then an empty string. "easyShip" gives "EasyShip".
            var match = Regex.Match(str, @"^(?<word>^[a-z]+|[A-Z]+|[A-Z][a-z]+)+$");
            var group = match.Groups["word"];
            // Title casing follows the current thread culture, so the output can differ between
            // machines.
            var info = Thread.CurrentThread.CurrentCulture.TextInfo;
            StringBuilder sb = new StringBuilder();
            foreach (var capture in group.Captures.Cast<Capture>())
                sb.Append(info.ToTitleCase(capture.Value.ToLower()));

            return sb.ToString();
        }

    }
}
