/*
 * Maps each element of an untyped sequence to TOutput through AutoMapper and collects the results
 * eagerly, in source order.
 */
using AutoMapper;

namespace PELNODEX.Middleware.Mappers
{
    public static class Extensions
    {
        public static IEnumerable<TOutput> MapAll<TOutput>(this IMapper mapper, System.Collections.IEnumerable source)
        {
            var list = new List<TOutput>();

            // A null source throws as soon as it is enumerated, and an empty source yields an
            // empty list.
            foreach (var item in source)
            {
                list.Add(mapper.Map<TOutput>(item));
            }

            return list;
        }
    }
}
