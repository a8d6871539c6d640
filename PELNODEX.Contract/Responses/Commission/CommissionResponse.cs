/*
 * A commission row from the database.
 */
namespace PELNODEX.Contract.Responses.Commission
{
    /// <summary>
    /// One commission row keyed by ServiceCode and Role; CommissionValue is a decimal, and IsActive
    /// reads false when unset.
    /// </summary>
    public class CommissionResponse
    {
        public string ServiceCode { get; set; }
        public int Role { get; set; }
        public string CommissionType { get; set; }
        public decimal CommissionValue { get; set; }
        public bool IsActive { get; set; }
    }
}
