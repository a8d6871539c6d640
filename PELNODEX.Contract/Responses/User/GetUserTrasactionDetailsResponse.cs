/*
 * A user transaction returned to the caller.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class GetUserTrasactionDetailsResponse
    {
        public int TransactionID { get; set; }
        /// <summary>
        /// A numeric type code whose meaning is not defined in this class.
        /// </summary>
        public int TransactionType { get; set; }
        public string ReferenceID { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Free text, not an enum.
        /// </summary>
        public string Status { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
