/*
 * The provider's HLR check answer for a mobile number.
 */
using Newtonsoft.Json;

namespace PELNODEX.Repository.Entities;

public class HLRCheckEntities
{
    public bool Status { get; set; }
    [JsonProperty("response_code")]
    public int ResponseCode { get; set; }
    public HLRInfoEntity Info { get; set; }
    public string Message { get; set; }
}
