/*
 * AEPS bank 2 balance enquiry answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    /// <summary>
    /// Plain result object with no behaviour; ackno, amount and response_code are ints, while
    /// balanceamount and bankrrn are strings.
    /// </summary>
    public class AEPSBank2EnquiryResponse
    {
        public bool status { get; set; }
        public string message { get; set; }
        public int ackno { get; set; }
        public int amount { get; set; }
        /// <summary>
        /// balanceamount is text, so a caller must parse it before doing any arithmetic.
        /// </summary>
        public string balanceamount { get; set; }
        public string bankrrn { get; set; }
        public string bankiin { get; set; }
        public int response_code { get; set; }
        public string errorcode { get; set; }
        public string clientrefno { get; set; }
    }
}
