/*
 * Plain data holder for a generate-URL result: a success flag, numeric code, redirect URL and
 * message.
 */
using System.Net.Http.Json;

namespace PELNODEX.Repository.Entities
{
    public class FinoCMSGenerateUrlEntities
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string redirecturl { get; set; }

        public string message { get; set; }

    }
}
