/*
 * Registers every MediatR request handler in the assembly holding this Dependencies class and
 * returns the same collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;

namespace PELNODEX.Handlers;

public static class Dependencies
{
    public static IServiceCollection AddApplication(this IServiceCollection services)
    {
        services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(Dependencies).Assembly));

        return services;
    }
}
