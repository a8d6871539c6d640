/*
 * AEPS bank 2 mini-statement answer returned to the caller.
 */
using System.Collections.Generic;

namespace PELNODEX.Contract.Responses.AEPS
{
    /// <summary>
    /// Plain result object; ackno is an int, while datetime, balanceamount and bankrrn are strings.
    /// </summary>
    public class AEPSBank2MinistatementResponse
    {
        public bool status { get; set; }
        public int ackno { get; set; }
        public string datetime { get; set; }
        public string balanceamount { get; set; }
        public string bankrrn { get; set; }
        public string bankiin { get; set; }
        public string message { get; set; }
        public string errorcode { get; set; }
        /// <summary>
        /// ministatement holds MinistateResponse rows and is null, not empty, unless something
        /// assigns a list.
        /// </summary>
        public List<MinistateResponse> ministatement { get; set; }
        public int response_code { get; set; }
    }
}
