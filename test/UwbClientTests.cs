/*
 * Tests the client CRUD endpoints over HTTP against a database file owned by the test host. It
 * also checks that when both features are off a create is rejected and nothing reaches the
 * database.
 */
using System;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;

namespace Zalvotia.Ics.Uwb.Tests;

public class UwbClientTests
{
    private const string Url = "api/app/uwb-client";

    [Fact]
    public async Task Clients_Can_Be_Created_Listed_Updated_And_Deleted()
    {
        using var factory = UwbTestHost.Create();
        var client = factory.CreateClient();
        var first = await (await client.PostAsJsonAsync(Url, new CreateUpdateUwbClientDto { Code = "A1", Name = "Area 1" }))
            .Content.ReadFromJsonAsync<UwbClientDto>();
        await client.PostAsJsonAsync(Url, new CreateUpdateUwbClientDto { Code = "A2", Name = "Area 2" });

        // With maxResultCount=1, one item is returned while TotalCount still counts both clients.
        var page = await client.GetFromJsonAsync<PagedResultDto<UwbClientDto>>(Url + "?maxResultCount=1");
        Assert.Equal(2, page.TotalCount);
        // A2 was created second yet is the only item on the first page, so the default order puts
        // the newer client first.
        Assert.Equal("A2", Assert.Single(page.Items).Code);
        Assert.Equal(2, (await client.GetFromJsonAsync<ListResultDto<UwbClientDto>>(Url + "/all-list")).Items.Count);

        var faceClientId = Guid.NewGuid();
        // The update sets every field, including a new FaceClientId, so a single comparison checks
        // that all of them were stored.
        var update = new CreateUpdateUwbClientDto { Code = "B1", Name = "Area B", FaceClientId = faceClientId, Remark = "moved" };
        await client.PutAsJsonAsync($"{Url}/{first.Id}", update);
        var updated = await client.GetFromJsonAsync<UwbClientDto>($"{Url}/{first.Id}");
        Assert.Equal(("B1", "Area B", faceClientId, "moved"), (updated.Code, updated.Name, updated.FaceClientId, updated.Remark));
        // LastModificationTime must be filled once an update has happened.
        Assert.NotNull(updated.LastModificationTime);

        await client.DeleteAsync($"{Url}/{first.Id}");
        // After the delete, reading the same id must give 404.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"{Url}/{first.Id}")).StatusCode);
    }

    [Fact]
    public async Task Create_Is_Forbidden_While_The_Features_Are_Off()
    {
        using var factory = UwbTestHost.Create(allowUwbModule: false, allowSimulate: false);
        var client = factory.CreateClient();

        var response = await client.PostAsJsonAsync(Url, new CreateUpdateUwbClientDto { Code = "A1", Name = "Area 1" });

        Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
        // A new scope gives a DbContext separate from the request's, so the table is read as it
        // was persisted.
        using var scope = factory.Services.CreateScope();
        // An empty table shows that the refusal happened before anything was saved.
        Assert.Empty(scope.ServiceProvider.GetRequiredService<UwbDbContext>().UwbClients);
    }
}
