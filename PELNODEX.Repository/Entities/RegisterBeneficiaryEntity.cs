/*
 * The beneficiary in a beneficiary registration answer.
 */
namespace PELNODEX.Repository.Entities;

public class RegisterBeneficiaryEntity
{
    public string? mobile { get; set; }
    public string? benename { get; set; }
    public int bankid { get; set; }
    public string? accno { get; set; }
    public string? ifsccode { get; set; }
    public string? bene_id { get; set; }
}
