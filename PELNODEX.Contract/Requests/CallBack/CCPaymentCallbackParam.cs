/*
 * The Param part of a credit card payment callback.
 */
namespace PELNODEX.Contract.Requests.CallBack
{
    public class CCPaymentCallbackParam
    {
        public string Status { get; set; }
    }
}
