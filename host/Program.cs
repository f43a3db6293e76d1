/*
 * Starts the web host in order. It registers the ABP module's services, builds the app, and adds a
 * middleware that turns two ABP exceptions into JSON errors. It then initializes the ABP modules
 * and maps the controllers before it runs.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Uwb;

var builder = WebApplication.CreateBuilder(args);
await builder.Services.AddApplicationAsync<UwbHttpApiHostModule>();

var app = builder.Build();

// A refused permission answers 403 and an unknown id 404, with ABP's error body.
app.Use(async (context, next) =>
{
    try
    {
        await next();
    }
    catch (AbpException exception) when (exception is AbpAuthorizationException or EntityNotFoundException)
    {
        // The catch filter lets only these two types through, so whatever is not an authorization
        // failure here is a missing entity.
        context.Response.StatusCode = exception is AbpAuthorizationException
            ? StatusCodes.Status403Forbidden
            : StatusCodes.Status404NotFound;
        await context.Response.WriteAsJsonAsync(new { error = new { message = exception.Message } });
    }
});

// This runs the modules' initialization, including the host module's EnsureCreated for the SQLite
// schema, before the app starts serving requests.
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);
app.MapControllers();
await app.RunAsync();
