/*
 * Looks up a mobile Number with a Type; HLRCheckHandler answers with an HLRCheckResponse.
 */
using PELNODEX.Application.Responses.Utilities;
using MediatR;
using System;

namespace PELNODEX.Application.Requests.Utilities
{
    public class HLRCheckRequest:IRequest<HLRCheckResponse>
    { 
        public long Number { get; set; }

        public string Type {  get; set; }
    }
}
