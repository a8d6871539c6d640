using PELNODEX.Handlers;
using PELNODEX.Middleware.Mappers;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Repository.Repositories;
using PELNODEX.Stubs.Database;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllers();
builder.Services.RegisterRepositoryDependences();
builder.Services.AddApplication();
builder.Services.RegisterAutoMapperProfiles();

// The MariaDB stand-in of stubs/ takes the place of SQL Server only when its connection string is set.
if (!string.IsNullOrEmpty(builder.Configuration.GetConnectionString("StandIn")))
{
    builder.Services.AddTransient<IDatabaseConnection, StandInDatabaseConnection>();
}

ThirdParty.AES.cryptKey = builder.Configuration["AES:CryptKey"];
ThirdParty.AES.init_Vector = builder.Configuration["AES:InitVector"];

var app = builder.Build();

app.MapControllers();

app.Run();

public partial class Program { }
