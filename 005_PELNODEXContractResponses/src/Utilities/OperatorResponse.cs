using System.Collections.Generic;

namespace PELNODEX.Contract.Responses.Utilities
{
    public class OperatorResponse
    {
        public int ResponseCode { get; set; }
        public bool Status { get; set; }
        public List<OperatorData> Data { get; set; }  // This is a List
    }

    public class OperatorData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
    }
}
