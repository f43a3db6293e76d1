/*
 * Serves UWB client CRUD under api/app/uwb-client, with the standard actions coming from the
 * UwbCrudController base. This class adds only GET all-list, which hands straight to the app
 * service's unpaged list.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Clients.Dtos;

namespace Zalvotia.Ics.Uwb.Controllers
{
    [Route("api/app/uwb-client")]
    public class UwbClientController
        : UwbCrudController<IUwbClientAppService, UwbClientDto, PagedAndSortedResultRequestDto, CreateUpdateUwbClientDto, CreateUpdateUwbClientDto>,
            IUwbClientAppService
    {
        public UwbClientController(IUwbClientAppService appService)
            : base(appService)
        {
        }

        [HttpGet("all-list")]
        public Task<ListResultDto<UwbClientDto>> GetAllListAsync() => AppService.GetAllListAsync();
    }
}
