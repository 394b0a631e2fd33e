using System;
using Common;

namespace DataProvider
{
    public class ProviderFactory
    {
        /// <summary>
        /// A single provider instance is shared through this static field within the assembly.
        /// </summary>
        internal static BaseProvider baseProvider;

        public static Version DatabaseVersion
        {
            get
            {
                return null;
            }
        }

        public static void DatabaseSet(string dbPath, string dbPassword)
        {

        }

        public static void DatabaseClose()
        {

        }

        /// <summary>
        /// Takes the current database version and returns text for the upgrade.
        /// </summary>
        public static string DatabaseUpdate(Version current)
        {
            return null;
        }


    }
}
