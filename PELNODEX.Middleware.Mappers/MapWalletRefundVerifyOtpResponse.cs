/*
 * Maps refund OTP verification entities to their response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapWalletRefundVerifyOtpResponse : Profile
{
    public MapWalletRefundVerifyOtpResponse()
    {
        CreateMap<WalletRefundVerifyOtpEntities, RefundVerifyOtpResponse>();
    }
}
