/*
 * Serves UWB client-node CRUD under api/app/uwb-client-node through the UwbCrudController base. It
 * adds GET all-list, which passes a client id to the app service and returns every node of that
 * client, unpaged.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.Uwb.Controllers
{
    [Route("api/app/uwb-client-node")]
    public class UwbClientNodeController
        : UwbCrudController<IUwbClientNodeAppService, UwbClientNodeDto, UwbClientNodeRequestDto, CreateUwbClientNodeDto, UpdateUwbClientNodeDto>,
            IUwbClientNodeAppService
    {
        public UwbClientNodeController(IUwbClientNodeAppService appService)
            : base(appService)
        {
        }

        [HttpGet("all-list")]
        public Task<ListResultDto<UwbClientNodeDto>> GetAllListAsync(Guid clientId) => AppService.GetAllListAsync(clientId);
    }
}
