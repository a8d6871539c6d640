/*
 * Declares an internal class with no members and no MediatR handler interface.
 */
namespace PELNODEX.Application.Users.Handlers
{
    internal class DeleteUserCommandHandler
    {
    }
}
