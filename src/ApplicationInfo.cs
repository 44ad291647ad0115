using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace VELRORA
{
    /// <summary>
    /// Provides application assembly information through
    /// properties.
    /// </summary>
    public static class ApplicationInfo
    {
        public static Version Version
        {
            get
            {
                return Assembly.GetCallingAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Gets the application's title from the
        /// AssemblyTitleAttribute, if it is assigned. If not,
        /// it returns the executing file name (without extension).
        /// </summary>
        public static string Title
        {
            get
            {
                object[] attributes = Assembly.GetCallingAssembly().
                    GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // Only the first title attribute is used, and an empty title counts as unset,
                    // so that case also falls through to the file name below.
                    if (titleAttribute.Title.Length > 0) return titleAttribute.Title;
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Gets the application's product name from the
        /// AssemblyProductAttribute. If not set, returns an empty string.
        /// </summary>
        public static string ProductName
        {
            get
            {
                object[] attributes = Assembly.GetCallingAssembly().
                    GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Passing false means inherited attributes are not searched; when none is present,
                // an empty string is returned rather than null, as in the three properties below.
                return (attributes.Length == 0) ? "" : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /// <summary>
        /// Gets the application's description from the
        /// AssemblyDescriptionAttribute. If not set, returns an empty string.
        /// </summary>
        public static string Description
        {
            get
            {
                object[] attributes = Assembly.GetCallingAssembly().
                    GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                return (attributes.Length == 0) ? "" : ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /// <summary>
        /// Gets the application's copyright information from the
        /// AssemblyCopyrightAttribute. If not set, returns an empty string.
        /// </summary>
        public static string CopyrightHolder
        {
            get
            {
                object[] attributes = Assembly.GetCallingAssembly().
                    GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return (attributes.Length == 0) ? "" : ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Gets the application's company name from the
        /// AssemblyCompanyAttribute. If not set, returns an empty string.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                object[] attributes = Assembly.GetCallingAssembly().
                    GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                return (attributes.Length == 0) ? "" : ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
    }
}
