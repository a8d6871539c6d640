/*
 * Declares an internal class with no members and no MediatR request interface.
 */
namespace PELNODEX.Application.Users.Commands
{
    internal class UpdateUserCommand
    {
    }
}
