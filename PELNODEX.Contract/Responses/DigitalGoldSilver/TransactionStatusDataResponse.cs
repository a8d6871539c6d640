/*
 * Data in a returned gold/silver transaction status.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class TransactionStatusDataResponse
    {
        public string refid { get; set; }
    }
}
