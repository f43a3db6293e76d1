/*
 * Each action forwards its route id and input to the injected app service and returns that
 * service's task directly, so results and exceptions reach the caller unchanged. The class sets no
 * route of its own, so a subclass's route attribute supplies the prefix that these templates
 * extend.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Uwb.Controllers
{
    /// <summary>
    /// The five CRUD routes of an app service, handed on to it; a subclass adds the route prefix
    /// and the service's own methods.
    /// </summary>
    [ApiController]
    public abstract class UwbCrudController<TAppService, TEntityDto, TGetListInput, TCreateInput, TUpdateInput> : ControllerBase
        where TAppService : ICrudAppService<TEntityDto, Guid, TGetListInput, TCreateInput, TUpdateInput>
    {
        protected TAppService AppService { get; }

        protected UwbCrudController(TAppService appService)
        {
            AppService = appService;
        }

        [HttpGet("{id}")]
        public Task<TEntityDto> GetAsync(Guid id) => AppService.GetAsync(id);

        /// <summary>
        /// A GET has no body, so the list input binds from the query string; create and update
        /// inputs bind from the request body under [ApiController].
        /// </summary>
        [HttpGet]
        public Task<PagedResultDto<TEntityDto>> GetListAsync([FromQuery] TGetListInput input) => AppService.GetListAsync(input);

        [HttpPost]
        public Task<TEntityDto> CreateAsync(TCreateInput input) => AppService.CreateAsync(input);

        [HttpPut("{id}")]
        public Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input) => AppService.UpdateAsync(id, input);

        [HttpDelete("{id}")]
        public Task DeleteAsync(Guid id) => AppService.DeleteAsync(id);
    }
}
