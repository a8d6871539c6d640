/*
 * Extension method that registers MediatR and every request handler found in this assembly with
 * the service container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace PELNODEX.Application.Handlers
{
    public static class Dependencies
    {
        public static void AddApplication(this IServiceCollection services)
        {
            services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(Dependencies).Assembly));
        }
    }
}
