/*
 * Tests permission grants by starting the contracts module on its own, with no web host, and
 * setting features only through in-memory configuration. Each host is built with a chosen set of
 * features, and IPermissionChecker is then asked about the module's permissions. The simulation
 * permissions must be granted only when both features are on. A second test checks that every
 * permission defined in the group is named by UwbPermissions.GetAll.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.Uwb.Features;
using Zalvotia.Ics.Uwb.Permissions;

namespace Zalvotia.Ics.Uwb.Tests;

public class UwbPermissionTests
{
    private static async Task<IAbpApplicationWithInternalServiceProvider> StartAsync(params string[] enabledFeatures)
    {
        // Each feature becomes a "Features:<name>" key set to "true"; ToDictionary throws if the
        // same feature is passed twice.
        var settings = enabledFeatures.ToDictionary(f => "Features:" + f, _ => "true");
        settings["Abp:Telemetry:IsEnabled"] = "false";
        // ReplaceConfiguration leaves these settings as the only configuration source, so features
        // absent from the list count as off.
        var application = await AbpApplicationFactory.CreateAsync<UwbApplicationContractsModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder().AddInMemoryCollection(settings).Build()));
        // Services should only be resolved after InitializeAsync has finished.
        await application.InitializeAsync();
        return application;
    }

    private static Task<bool> IsGrantedAsync(IAbpApplication application, string name)
    {
        return application.ServiceProvider.GetRequiredService<IPermissionChecker>().IsGrantedAsync(name);
    }

    [Fact]
    public async Task Features_Decide_Which_Permissions_Are_Granted()
    {
        using var none = await StartAsync();
        Assert.False(await IsGrantedAsync(none, UwbPermissions.UwbClient.Default));

        using var module = await StartAsync(UwbFeatures.AllowUwbModule);
        Assert.True(await IsGrantedAsync(module, UwbPermissions.UwbClient.Create));
        // The module feature alone grants client permissions but no simulation permission.
        Assert.False(await IsGrantedAsync(module, UwbPermissions.UwbClientNodeSimulate.Create));

        using var simulate = await StartAsync(UwbFeatures.AllowSimulate);
        // Simulation alone grants nothing either, so the simulation permissions depend on both
        // features.
        Assert.False(await IsGrantedAsync(simulate, UwbPermissions.UwbClientNodeSimulate.Default));
        Assert.False(await IsGrantedAsync(simulate, UwbPermissions.UwbClientNodeSimulate.Create));

        using var both = await StartAsync(UwbFeatures.AllowUwbModule, UwbFeatures.AllowSimulate);
        Assert.True(await IsGrantedAsync(both, UwbPermissions.UwbClientNodeSimulate.Default));
        Assert.True(await IsGrantedAsync(both, UwbPermissions.UwbClientNodeSimulate.Create));
    }

    [Fact]
    public async Task GetAll_Names_Every_Defined_Permission()
    {
        using var application = await StartAsync();
        // This relies on the registered checker also implementing IPermissionDefinitionContext;
        // the cast throws if it does not.
        var context = (IPermissionDefinitionContext)application.ServiceProvider.GetRequiredService<IPermissionChecker>();
        var defined = context.GetGroup(UwbPermissions.GroupName).GetPermissionsWithChildren().Select(p => p.Name);

        // Except checks one direction only: every defined name, children included, must be in
        // GetAll, but GetAll may list extra names.
        Assert.Empty(defined.Except(UwbPermissions.GetAll()));
    }
}
