/*
 * Fino micro ATM three-way update answer for the caller.
 */
namespace PELNODEX.Contract.Responses.FinoMATM
{
    public class MatmFINOThreeWayResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
