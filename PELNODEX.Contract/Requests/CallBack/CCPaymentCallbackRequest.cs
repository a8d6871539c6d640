/*
 * Credit card payment callback, handled in the controller.
 */
namespace PELNODEX.Contract.Requests.CallBack
{
    public class CCPaymentCallbackRequest
    {
        public string Event { get; set; }
        public CCPaymentCallbackParam Param { get; set; }
    }
}
