/*
 * Returned insurance premium bill, sent back when paying it.
 */
namespace PELNODEX.Contract.Responses.InsurancePremiun
{
    public class BillFetch
    {
        public string billNumber { get; set; }
        /// <summary>
        /// Held as text, while billnetamount beside it is a decimal, so arithmetic on it needs a
        /// parse.
        /// </summary>
        public string billAmount { get; set; }
        public decimal billnetamount { get; set; }
        /// <summary>
        /// This date, like dueFrom and dueTo, is a plain string and is not parsed.
        /// </summary>
        public string billdate { get; set; }
        public bool acceptPayment { get; set; }
        public bool acceptPartPay { get; set; }
        public string cellNumber { get; set; }
        public string dueFrom { get; set; }
        public string dueTo { get; set; }
    }
}
