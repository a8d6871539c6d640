/*
 * Serves a source city lookup with search as you type. The repository returns the full city list
 * as a JSON string, which Newtonsoft turns into GetSourceCityEntities and AutoMapper turns into
 * GetSourceCityResponse. The city list in that response is then replaced with at most ten matches
 * for the search text. Filtering happens in memory after the whole list is fetched.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.BusBooking;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.BusBooking
{
    public class GetSourceCityHandler :IRequestHandler<GetSourceCityRequest, GetSourceCityResponse>
    {
        private readonly IBusBookingRepository _busbookingRepository;
        private readonly IMapper _mapper;

        public GetSourceCityHandler(IBusBookingRepository busbookingRepository, IMapper mapper)
        {
            _busbookingRepository = busbookingRepository;
            _mapper = mapper;
        }

        public async Task<GetSourceCityResponse> Handle(GetSourceCityRequest request, CancellationToken cancellationToken)
        {
            var response= await _busbookingRepository.GetSourceCity(request.UserId, request.TenantId, cancellationToken);

           // A reply that isn't valid JSON for GetSourceCityEntities throws here, and nothing
           // catches it in this handler.
           var  resultResponse= JsonConvert.DeserializeObject<GetSourceCityEntities>(response);

            // Filtering is done on the mapped response, so it works on the mapped city fields
            // rather than the raw entity.
            var data = _mapper.Map<GetSourceCityResponse>(resultResponse);

            // Apply the search filter
            var filteredCities = SearchCitiesByName(data, request.SearchText);
            // If the mapped response has no data section, it is returned as mapped and the
            // filtered list is discarded.
            if (data?.data != null)
            {
                data.data.cities = filteredCities;
            }
         
            return data;

        }
        /// <summary>
        /// Returns up to ten cities as new CityResponse copies, keeping the source order. With a
        /// search term, only cities whose non-empty name starts with it, ignoring case, are kept.
        /// For example, "ban" keeps "Bangalore" and "BANKURA" but not "Aurangabad", and if 25
        /// cities match only the first 10 come back. The term is not trimmed, so " ban" with a
        /// leading space matches none of these.
        /// </summary>
        public List<CityResponse> SearchCitiesByName(GetSourceCityResponse response, string searchTerm)
        {
            // A null response, data section or city list gives an empty list rather than null.
            if (response?.data?.cities == null)
            {
                return new List<CityResponse>();
            }

            // If search term is empty, return the first 10 cities without ordering by length
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                // A null, empty or all-space term returns the first ten cities as they come,
                // including any with an empty name, which the filtered path skips.
                return response.data.cities
                              .Take(10)
                              .Select(city => new CityResponse
                              {
                                  id = city.id,
                                  name = city.name,
                                  latitude = city.latitude,
                                  longitude = city.longitude,
                                  locationType = city.locationType,
                                  state = city.state,
                                  stateId = city.stateId
                              })
                              .ToList();
            }

            // Filter cities that start with the search term and take the first 10
            return response.data.cities
                .Where(city => !string.IsNullOrEmpty(city.name) &&
                              city.name.StartsWith(searchTerm, StringComparison.OrdinalIgnoreCase))
                .Take(10)  // Limit to 10 results at this point
                .Select(city => new CityResponse
                {
                    id = city.id,
                    name = city.name,
                    latitude = city.latitude,
                    longitude = city.longitude,
                    locationType = city.locationType,
                    state = city.state,
                    stateId = city.stateId
                })
                .ToList();
        }



    }


}
