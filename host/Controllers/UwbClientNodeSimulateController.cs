/*
 * Serves simulated-node CRUD under api/app/uwb-client-node-simulate through the UwbCrudController
 * base. It adds a POST on a node's id that switches IsEnabled through the app service and returns
 * the updated node.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.Uwb.Controllers
{
    [Route("api/app/uwb-client-node-simulate")]
    public class UwbClientNodeSimulateController
        : UwbCrudController<IUwbClientNodeSimulateAppService, UwbClientNodeSimulateDto, UwbClientNodeSimulateGetListInput,
                CreateUwbClientNodeSimulateDto, UpdateUwbClientNodeSimulateDto>,
            IUwbClientNodeSimulateAppService
    {
        public UwbClientNodeSimulateController(IUwbClientNodeSimulateAppService appService)
            : base(appService)
        {
        }

        [HttpPost("{id}/set-is-enabled")]
        public Task<UwbClientNodeSimulateDto> SetIsEnabledAsync(Guid id, bool isEnabled) => AppService.SetIsEnabledAsync(id, isEnabled);
    }
}
