/*
 * Abstract base that stores the injected connection factory and lets derived repositories open
 * connections through CreateConnection.
 */
using PELNODEX.Repository.Interfaces;
using Microsoft.Extensions.Configuration;
using System.Data;

namespace PELNODEX.Repository.Repositories
{
    public abstract class BaseRepository
    {
        protected readonly IDatabaseConnection _databaseConnection;

        protected BaseRepository(IDatabaseConnection databaseConnection)
        {
            _databaseConnection = databaseConnection;
        }


        protected IDbConnection CreateConnection()
        {
            return _databaseConnection.CreateConnection();
        }

    }
}
