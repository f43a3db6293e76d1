/*
 * Read-only HTTP API over position records: one by id, a paged list and a filtered unpaged list,
 * each handed straight to the injected IUwbRecordAppService. It derives from ControllerBase rather
 * than the CRUD base, so it offers no create, update or delete, and both list inputs bind from the
 * query string.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Uwb.Records;
using Zalvotia.Ics.Uwb.Records.Dtos;

namespace Zalvotia.Ics.Uwb.Controllers
{
    [ApiController]
    [Route("api/app/uwb-record")]
    public class UwbRecordController : ControllerBase, IUwbRecordAppService
    {
        private readonly IUwbRecordAppService _appService;

        public UwbRecordController(IUwbRecordAppService appService)
        {
            _appService = appService;
        }

        [HttpGet("{id}")]
        public Task<UwbRecordDto> GetAsync(Guid id) => _appService.GetAsync(id);

        [HttpGet]
        public Task<PagedResultDto<UwbRecordDto>> GetListAsync([FromQuery] PagedAndSortedResultRequestDto input) => _appService.GetListAsync(input);

        [HttpGet("all-list")]
        public Task<ListResultDto<UwbRecordDto>> GetAllListAsync([FromQuery] UwbRecordGetAllListRequestInputDto input) => _appService.GetAllListAsync(input);
    }
}
