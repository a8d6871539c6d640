namespace PELNODEX.Repository.Entities;

public class StatusEnqEntity
{
    public string? refid { get; set; }
}
