/*
 * DTH subscriber lookup result, built by AutoMapper in DTHInfoHandler: a status flag, code and
 * message around a list of subscription details.
 */
using System.Text.Json.Serialization;

namespace PELNODEX.Contract.Responses.Utilities
{
    public class DTHInfoResponse
    {
        public bool Status { get; set; }

        public int ResponseCode { get; set; }

        public List<DTHInfo> Info { get; set; }
        public string Message { get; set; }
    }

    public class DTHInfo
    {
        public double Balance { get; set; }
        public string CustomerName { get; set; }

        public string NextRechargeDate { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Pins the JSON key to lowercase planname instead of the property name.
        /// </summary>
        [JsonPropertyName("planname")]
        public string PlanName { get; set; }

        public double MonthlyRecharge { get; set; }
    }
}
