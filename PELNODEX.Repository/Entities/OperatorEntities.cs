/*
 * The provider's recharge operator list answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>Read with System.Text.Json: member names are the provider's exact JSON keys.</summary>
public class OperatorEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public List<OperatorData> operatorDatas { get; set; }
}
