/*
 * Adds AutoMapper to the service collection, loading every Profile subclass found in this
 * assembly, and returns the same collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;

namespace PELNODEX.Middleware.Mappers
{
    public static class Dependencies
    {
        public static IServiceCollection RegisterAutoMapperProfiles(
    this IServiceCollection services)
        {
            services.AddAutoMapper(typeof(Dependencies).Assembly);

            return services;
        }
    }
}
