/*
 * Looks up a mobile Number with a Type; HLRCheckHandler answers with an HLRCheckResponse.
 */
using PELNODEX.Contract.Responses.Utilities;
using MediatR;
using System;

namespace PELNODEX.Contract.Requests.Utilities
{
    public class HLRCheckRequest:IRequest<HLRCheckResponse>
    { 
        public int UserId { get; set; }

        public int TenantId { get; set; }

        public long Number { get; set; }

        public string Type {  get; set; }
    }
}
