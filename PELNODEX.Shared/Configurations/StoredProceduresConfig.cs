/*
 * Holds the configured name of the API-log stored procedure.
 */
namespace PELNODEX.Shared.Configurations
{
    public class StoredProceduresConfig
    {
        public string InsertAPILog { get; set; }
    }
}
