/*
 * Registers the repository implementations and the database connection factory with the dependency
 * injection container through an extension method on IServiceCollection. Every registration here
 * is transient, so the container builds a fresh instance each time one of these interfaces is
 * resolved.
 */
using PELNODEX.Repository.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace PELNODEX.Repository.Repositories
{
    public static class Dependencies
    {
        /// <summary>
        /// Returns the same collection it was given, so this call can be chained with other service
        /// registrations.
        /// </summary>
        public static IServiceCollection RegisterRepositoryDependences(this IServiceCollection services)
        {
            services.AddTransient<ICallBackRepository, CallBackRepository>();
            services.AddTransient<IFinoMATMRepository, FinoMATMRepository>();
            services.AddTransient<ICommissionRepository, CommissionRepository>();
            services.AddTransient<ICommonRepository, CommonRepository>();
            services.AddTransient<IDMTRepository, DMTRepository>();
            services.AddTransient<IAEPSOnboardingRepository, AEPSOnboardingRepository>();
            services.AddTransient<IAEPSRepository, AEPSRepository>();
            services.AddTransient<IWalletRepository, WalletRepository>();
            services.AddTransient<IDigitalGoldSilverRepository, DigitalGoldSilverRepository>();
            services.AddTransient<IInsurancePremiumRepository, InsurancePremiumRepository>();
            services.AddTransient<ICreditCardRepository, CreditCardRepository>();
            services.AddTransient<ITransactionRepository, TransactionRepository>();
            services.AddTransient<IInsurancePremiumRepository, InsurancePremiumRepository>();
            services.AddTransient<IBusBookingRepository, BusBookingRepository>();
            services.AddTransient<IAccountRepository, AccountRepository>();
            // Because this is transient, each resolution creates a new DatabaseConnection, which
            // reads the connection string from configuration again in its constructor.
            services.AddTransient<IDatabaseConnection, DatabaseConnection>();
            services.AddTransient<IRechargeRepository, RechargeRepository>();
            services.AddTransient<IUtilitiesRepository, UtilitiesRepository>();
            services.AddTransient<IUserRepository, UserRepository>(); // Register UserRepository

            return services;
        }
    }
}
