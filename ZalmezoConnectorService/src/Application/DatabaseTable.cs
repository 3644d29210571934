/*
 * Holds four settable name strings, each null until assigned; nothing in this class checks or uses
 * them.
 */
namespace Zalmezo.Connector.Service.Application
{
    public class DatabaseTable
    {
        public string  GibUserListPKName { get; set; } 
        public string  GibUserListGBName { get; set; } 
        public string  EntegratorTableName { get; set; } 
        public string  FaturaTableName { get; set; } 
   }
}
