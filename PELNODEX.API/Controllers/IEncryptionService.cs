/*
 * One method, named AES, maps a JSON string to another string.
 */
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Http;

namespace PELNODEX.API.Controllers
{
    internal interface IEncryptionService
    {
        string AES(string jsonData);
    }
}
