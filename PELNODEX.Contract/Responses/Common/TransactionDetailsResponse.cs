/*
 * A transaction's details returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Common
{
    /// <summary>
    /// Mixes PascalCase fields with canumber; Status is a string, not an enum, and TransactionType
    /// is an int.
    /// </summary>
    public class TransactionDetailsResponse
    {
        public int TransactionID { get; set; }
        public int UserID { get; set; }
        public int TransactionType { get; set; }
        public string ReferenceID { get; set; }
        public string canumber { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// CreatedOn is a non-nullable DateTime, so a missing value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }
    }
}
