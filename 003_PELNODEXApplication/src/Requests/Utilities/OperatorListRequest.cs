/*
 * Parameterless MediatR request; OperatorHandler answers with the repository's operator list
 * string.
 */
using MediatR;

namespace PELNODEX.Application.Requests.Utilities
{
    public class OperatorListRequest:IRequest<string>
    {   
    }
}
