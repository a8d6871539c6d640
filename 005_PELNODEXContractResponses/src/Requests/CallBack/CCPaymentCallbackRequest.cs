/* Bound by CallbackController.CCPaymentCallback, which decides by itself (no handler). */
namespace PELNODEX.Contract.Requests.CallBack
{
    public class CCPaymentCallbackRequest
    {
        public string Event { get; set; }
        public CCPaymentCallbackParam Param { get; set; }
    }
}
