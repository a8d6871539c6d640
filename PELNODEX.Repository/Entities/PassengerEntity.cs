/*
 * Passenger of a seat in a bus seat block payload.
 */
namespace PELNODEX.Repository.Entities;

public class PassengerEntity
{
    public string Name { get; set; }
    public string Mobile { get; set; }
    public string Title { get; set; }
    public string Email { get; set; }
    public int Age { get; set; }
    public string Gender { get; set; }
    public string Address { get; set; }
    public string IdType { get; set; }
    public string IdNumber { get; set; }
    public bool Primary { get; set; }
}
