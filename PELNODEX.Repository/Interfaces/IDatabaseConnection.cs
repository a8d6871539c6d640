/*
 * Contract for a factory that hands out IDbConnection instances.
 */
using System.Data;

namespace PELNODEX.Repository.Interfaces {
  public interface IDatabaseConnection{
    IDbConnection CreateConnection();
  }
}
