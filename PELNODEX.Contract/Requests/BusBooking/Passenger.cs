/*
 * Passenger of a seat in a bus seat block request.
 */
namespace PELNODEX.Contract.Requests.BusBooking
{
    /// <summary>
    /// One traveller, held in an InventoryItem of a seat block request.
    /// </summary>
    public class Passenger
    {
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Title { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Age is an int; this type enforces no range.
        /// </summary>
        public int Age { get; set; }
        public string Gender { get; set; }
        public string Address { get; set; }
        public string IdType { get; set; }
        public string IdNumber { get; set; }
        /// <summary>
        /// This type does not ensure that exactly one passenger per block has Primary set.
        /// </summary>
        public bool Primary { get; set; }
    }
}
