/*
 * Customer in a returned gold/silver creation answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    /// <summary>
    /// Its five fields match the first five of DataResponse and UpdateDataResponse, which also add
    /// billing and delivery addresses.
    /// </summary>
    public class CustomerCreateResponse
    {
        public string customer_id { get; set; }
        public string mobile { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string pan_number { get; set; }
    }
}
