/*
 * Maps a database engine choice to the ADO.NET provider factory registered under that provider's
 * invariant name.
 */
using System.Data.Common;

namespace MeetRegister.Data.Repositories
{
    internal class ProviderFactory
    {
        internal enum DatabaseEngine
        {
            Access,SQLite
        }

        public static DbProviderFactory GetDbProviderFactory(DatabaseEngine engine)
        {
            // An engine value matching neither case leaves this null, and null is returned.
            DbProviderFactory factory = null;

            switch (engine)
            {
                // GetFactory throws ArgumentException when no provider is registered under the
                // given name.
                case DatabaseEngine.Access: factory = DbProviderFactories.GetFactory("System.Data.OleDb"); break;
                case DatabaseEngine.SQLite: factory = DbProviderFactories.GetFactory("System.Data.SQLite"); break;
                    
            }
            return factory;
        }
    }
}
