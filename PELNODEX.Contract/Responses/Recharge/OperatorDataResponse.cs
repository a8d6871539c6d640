/*
 * An operator in a returned recharge operator list.
 */
namespace PELNODEX.Contract.Responses.Recharge
{
    public class OperatorDataResponse
    {
        public int id { get; set; }
        public string name { get; set; }
        public string category { get; set; }
    }
}
