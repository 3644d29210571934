/*
 * Plain string holder for database settings: server, database, user, password and a whole
 * connection string, plus GelenDir and GidenDir; nothing derives one from another.
 */
namespace Zalmezo.Connector.Service.Application
{
    public class DatabaseServerConfigurationEntity
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseUser { get; set; }
        public string DatabasePassword { get; set; }
        public string ConnectionString { get; set; }
        public string GelenDir { get; set; }
        public string GidenDir { get; set; }
    }
}
