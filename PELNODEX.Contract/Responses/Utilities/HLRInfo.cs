/*
 * Operator and circle in a returned HLR check answer.
 */
namespace PELNODEX.Contract.Responses.Utilities
{
    public class HLRInfo
    {
        public string Operator { get; set; }

        public int OperatorID { get; set; }

        public string Circle { get; set; }
    }
}
