using System;
using System.IO;
using Microsoft.AspNetCore.Mvc.Testing;
using Zalvotia.Ics.Uwb.Features;

namespace Zalvotia.Ics.Uwb.Tests;

/// <summary>
/// Starts the program on its own SQLite file, with the module's features as given.
/// </summary>
public static class UwbTestHost
{
    public static WebApplicationFactory<Program> Create(bool allowUwbModule = true, bool allowSimulate = true)
    {
        var database = Path.Combine(Path.GetTempPath(), $"uwb-test-{Guid.NewGuid()}.db");
        return new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
            .UseSetting("ConnectionStrings:Default", $"Data Source={database}")
            .UseSetting("Features:" + UwbFeatures.AllowUwbModule, allowUwbModule.ToString())
            .UseSetting("Features:" + UwbFeatures.AllowSimulate, allowSimulate.ToString()));
    }
}
