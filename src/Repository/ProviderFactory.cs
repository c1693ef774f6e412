/*
 * Maps a DatabaseEngine value to the matching registered ADO.NET provider factory, which can be
 * passed to BaseParser to create its connections.
 */
using System.Data.Common;

namespace MeetRegister.Repository
{
    class ProviderFactory
    {
        internal enum DatabaseEngine
        {
            Access,
            SQLite
        }

        /// <summary>
        /// Returns null for an engine value outside the two cases; GetFactory throws
        /// ArgumentException if the named provider is not registered.
        /// </summary>
        public static DbProviderFactory GetDbProviderFactory(DatabaseEngine engine)
        {
            DbProviderFactory factory = null;

            switch (engine)
            {
                case DatabaseEngine.Access:
                    factory = DbProviderFactories.GetFactory("System.Data.OleDb");
                    break;
                case DatabaseEngine.SQLite:
                    factory = DbProviderFactories.GetFactory("System.Data.SQLite");
                    break;
            }

            return factory;
        }
    }
}
