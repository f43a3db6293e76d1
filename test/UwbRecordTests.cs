/*
 * Tests reading UWB records. It seeds rows directly through UwbDbContext, then queries the
 * all-list endpoint by time range and tag and checks the paged endpoint and lookup by id.
 */
using System;
using System.Linq;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;
using Zalvotia.Ics.Uwb.Records;
using Zalvotia.Ics.Uwb.Records.Dtos;

namespace Zalvotia.Ics.Uwb.Tests;

public class UwbRecordTests
{
    private const string Url = "api/app/uwb-record";

    [Fact]
    public async Task Records_Are_Read_By_Criteria_In_Time_Order()
    {
        using var factory = UwbTestHost.Create();
        var client = factory.CreateClient();
        var start = new DateTime(2026, 12, 1, 8, 0, 0);
        using (var scope = factory.Services.CreateScope())
        {
            var dbContext = scope.ServiceProvider.GetRequiredService<UwbDbContext>();
            // Hour offsets are inserted out of order (T1 at 3, 1, 2, 9; T2 at 2), so the results
            // must come back sorted rather than in insertion order.
            foreach (var (tag, hour) in new[] { ("T1", 3), ("T1", 1), ("T2", 2), ("T1", 2), ("T1", 9) })
            {
                dbContext.UwbRecords.Add(new UwbRecord { Tag = tag, DeviceNo = "D1", RecordTime = start.AddHours(hour) });
            }
            await dbContext.SaveChangesAsync();
        }

        // The range runs from 09:00 to 11:00; ":s" writes each bound as a sortable ISO timestamp
        // for the query string.
        var range = $"startTime={start.AddHours(1):s}&endTime={start.AddHours(3):s}";
        var found = await client.GetFromJsonAsync<ListResultDto<UwbRecordDto>>($"{Url}/all-list?{range}&tag=T1");
        // T1 at 09, 10 and 11 come back in ascending order, so both bounds are inclusive; T2 at 10
        // is excluded by its tag and T1 at 17 by the range.
        Assert.Equal(new[] { 9, 10, 11 }, found.Items.Select(r => r.RecordTime.Hour));
        Assert.Equal(5, (await client.GetFromJsonAsync<ListResultDto<UwbRecordDto>>(Url + "/all-list")).Items.Count);

        var page = await client.GetFromJsonAsync<PagedResultDto<UwbRecordDto>>(Url + "?maxResultCount=2");
        Assert.Equal(5, page.TotalCount);
        // The first page starts with the 17:00 record, the latest one, so paging returns newest
        // first, unlike the ascending all-list.
        Assert.Equal(17, page.Items[0].RecordTime.Hour);
        Assert.Equal(page.Items[1].Id, (await client.GetFromJsonAsync<UwbRecordDto>($"{Url}/{page.Items[1].Id}")).Id);
    }
}
