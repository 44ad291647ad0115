/*
 * Groups two plain field holders: System with a sound flag and two font names, and Database with
 * server, catalog and credentials.
 */
namespace VELRORA
{
    public class clsMasterHelper
    {
        public class System
        {
            public bool sound;
            public string TH_Font;
            public string EN_Font;
        }

        public class Database
        {
            public string dbServer;
            public string dbCatalog;
            public string dbPassword;
            public string dbUserID;
        }
    }
}
