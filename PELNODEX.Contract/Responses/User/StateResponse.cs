/*
 * A state in the returned state list.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class StateResponse
    {
        public int StateID { get; set; }
        public string StateName { get; set; }
    }
}
