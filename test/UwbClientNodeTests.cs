/*
 * Tests the client-node and simulated-node HTTP endpoints through an in-process host from
 * UwbTestHost.Create, with a new database file for each test. The first test checks that node
 * listings are scoped to one client and can be filtered, and that a partial update keeps the
 * fields it omits. The second checks filtering of simulated nodes by node number and that they
 * become enabled only through their own route. The third checks that simulation stays forbidden
 * unless both features are on.
 */
using System;
using System.Net;
using System.Linq;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.Uwb.Enums;

namespace Zalvotia.Ics.Uwb.Tests;

public class UwbClientNodeTests
{
    private const string NodeUrl = "api/app/uwb-client-node";
    private const string SimulateUrl = "api/app/uwb-client-node-simulate";

    [Fact]
    public async Task Nodes_Are_Listed_Per_Client_And_Update_Keeps_What_Was_Created()
    {
        using var factory = UwbTestHost.Create();
        var client = factory.CreateClient();
        // Fresh Guids keep this test's clients and bind id apart from anything else in the
        // database.
        var (clientA, clientB, bindId) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        // Only the first response is read, because its Id is needed later for the update and the
        // re-read.
        var node = await (await client.PostAsJsonAsync(NodeUrl,
                new CreateUwbClientNodeDto { ClientId = clientA, Code = "N1", Name = "Gate", BindId = bindId }))
            .Content.ReadFromJsonAsync<UwbClientNodeDto>();
        await client.PostAsJsonAsync(NodeUrl, new CreateUwbClientNodeDto { ClientId = clientA, Code = "N2", Name = "Hall", Remark = "north" });
        // This node belongs to clientB but has the same Name "Gate" as N1, so the clientA listing
        // proves that rows are selected by clientId rather than by name.
        await client.PostAsJsonAsync(NodeUrl, new CreateUwbClientNodeDto { ClientId = clientB, Code = "N3", Name = "Gate" });

        var list = await client.GetFromJsonAsync<PagedResultDto<UwbClientNodeDto>>($"{NodeUrl}?clientId={clientA}");
        // Comparing sequences checks the order of the two codes as well as which codes come back.
        Assert.Equal(new[] { "N1", "N2" }, list.Items.Select(n => n.Code));
        Assert.Equal(2, (await client.GetFromJsonAsync<ListResultDto<UwbClientNodeDto>>($"{NodeUrl}/all-list?clientId={clientA}")).Items.Count);
        // "nor" occurs only in N2's Remark "north", since neither code nor name of clientA's nodes
        // contains it, so the filter must also search Remark.
        var filtered = await client.GetFromJsonAsync<PagedResultDto<UwbClientNodeDto>>($"{NodeUrl}?clientId={clientA}&filter=nor");
        Assert.Equal("N2", Assert.Single(filtered.Items).Code);

        // The update DTO sets no Name or BindId; the assertion below needs them still "Gate" and
        // bindId, so an update must not overwrite omitted fields with defaults.
        await client.PutAsJsonAsync($"{NodeUrl}/{node.Id}",
            new UpdateUwbClientNodeDto { Code = "N9", ModelType = UwbClientNodeModelType.TwoDimensional, Remark = "moved" });
        var updated = await client.GetFromJsonAsync<UwbClientNodeDto>($"{NodeUrl}/{node.Id}");
        Assert.Equal(("N9", UwbClientNodeModelType.TwoDimensional, "Gate", bindId), (updated.Code, updated.ModelType, updated.Name, updated.BindId));
    }

    [Fact]
    public async Task Simulated_Nodes_Filter_By_Node_And_Are_Enabled_Only_By_Their_Own_Route()
    {
        using var factory = UwbTestHost.Create();
        var client = factory.CreateClient();
        // Node = 0 is deliberate: the "?node=0" query below must match this row instead of being
        // read as "no filter".
        var first = await (await client.PostAsJsonAsync(SimulateUrl, new CreateUwbClientNodeSimulateDto { Name = "S0", DeviceNo = "D1", Node = 0 }))
            .Content.ReadFromJsonAsync<UwbClientNodeSimulateDto>();
        await client.PostAsJsonAsync(SimulateUrl, new CreateUwbClientNodeSimulateDto { Name = "S3", DeviceNo = "D1", Node = 3 });

        Assert.Equal("S0", Assert.Single((await client.GetFromJsonAsync<PagedResultDto<UwbClientNodeSimulateDto>>(SimulateUrl + "?node=0")).Items).Name);
        // Without a node query both simulated nodes are counted.
        Assert.Equal(2, (await client.GetFromJsonAsync<PagedResultDto<UwbClientNodeSimulateDto>>(SimulateUrl)).TotalCount);
        // Creation does not set IsEnabled, so a new simulated node starts disabled.
        Assert.False(first.IsEnabled);

        // The flag travels in the query string, so the POST has no body.
        var enabled = await (await client.PostAsync($"{SimulateUrl}/{first.Id}/set-is-enabled?isEnabled=true", null))
            .Content.ReadFromJsonAsync<UwbClientNodeSimulateDto>();
        Assert.True(enabled.IsEnabled);
        // Reading the node again proves the flag was stored and not only echoed in the response.
        Assert.True((await client.GetFromJsonAsync<UwbClientNodeSimulateDto>($"{SimulateUrl}/{first.Id}")).IsEnabled);
    }

    [Fact]
    public async Task Simulation_Needs_Both_Features()
    {
        // The UWB module is on and simulation is off, so the simulate route must be refused while
        // the node route still answers.
        using var factory = UwbTestHost.Create(allowUwbModule: true, allowSimulate: false);
        var client = factory.CreateClient();

        Assert.Equal(HttpStatusCode.Forbidden, (await client.GetAsync(SimulateUrl)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync($"{NodeUrl}?clientId={Guid.NewGuid()}")).StatusCode);
    }
}
