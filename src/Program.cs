using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using NorsaVio.IngenicoApi.Service;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
// One service for the whole run: it keeps the open transaction and its unique ids.
builder.Services.AddSingleton<IngenicoOkcService>();

var app = builder.Build();
app.MapControllers();
app.Run();

/// <summary>
/// The web service's entry point, public so that tests can start it.
/// </summary>
public partial class Program { }
