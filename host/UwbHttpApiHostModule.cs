using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;

namespace Zalvotia.Ics.Uwb;

/// <summary>
/// The web host of the module: MVC controllers over the app services and the SQLite
/// <see cref="UwbDbContext"/>, whose schema is created at start.
/// </summary>
[DependsOn(typeof(UwbApplicationContractsModule))]
public class UwbHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var configuration = context.Services.GetConfiguration();
        context.Services.AddDbContext<UwbDbContext>(options =>
            options.UseSqlite(configuration.GetConnectionString("Default")));
        context.Services.AddControllers();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<UwbDbContext>().Database.EnsureCreated();
    }
}
