/*
 * Contract for a factory that hands out IDbConnection instances.
 */
using System.Data;

namespace PELNODEX.Application.Interfaces {
  public interface IDatabaseConnection{
    IDbConnection CreateConnection();
  }
}
