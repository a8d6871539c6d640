/*
 * Plain data holder whose operator name, numeric operator id and circle are all settable, with no
 * validation.
 */
namespace PELNODEX.Repository.Entities
{
    public class HLRInfoEntity
    {
        public string Operator { get; set; }
        public int OperatorId { get; set; }
        public string Circle { get; set; }

    }
}
