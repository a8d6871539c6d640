/*
 * Parameters for the API log insert procedure.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Carries one API call's log record for the insert procedure: tenant, API name, raw request and
/// response text, endpoint, response code, status text and the creator as a string.
/// </summary>
public class SaveAPILogEntities
{
    public int TenantID { get; set; }
    public string APIName { get; set; }
    public string Request { get; set; }
    public string Response { get; set; }
    public string Endpoint { get; set; }
    public int ResponseCode { get; set; }
    public string Status { get; set; }
    public string CreatedBy { get; set; }
}
