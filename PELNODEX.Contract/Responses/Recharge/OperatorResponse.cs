/*
 * Recharge operator list answer returned to the caller.
 */
using System.Collections.Generic;

namespace PELNODEX.Contract.Responses.Recharge
{
    public class OperatorResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public List<OperatorDataResponse> operatorDataResponse { get; set; }
    }
}
