/*
 * Customer in a gold/silver customer creation answer.
 */
namespace PELNODEX.Repository.Entities;

public class CustomerCreateEntity
{
    public string? customer_id { get; set; }
    public string? mobile { get; set; }
    public string? name { get; set; }
    public string? email { get; set; }
    public string? pan_number { get; set; }
}
