/*
 * Declares CRUD for simulated nodes, paged and filtered by name, device number and node position,
 * plus SetIsEnabledAsync, which takes an id and the new enabled state; IsEnabled appears only in
 * the output DTO, never in create or update input.
 */
using Zalvotia.Ics.Uwb.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Uwb.Clients
{
    public interface IUwbClientNodeSimulateAppService : ICrudAppService<UwbClientNodeSimulateDto, Guid, UwbClientNodeSimulateGetListInput, CreateUwbClientNodeSimulateDto, UpdateUwbClientNodeSimulateDto>
    {
        /// <summary>
        /// SetIsEnabledAsync
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isEnabled"></param>
        /// <returns></returns>
        Task<UwbClientNodeSimulateDto> SetIsEnabledAsync(Guid id, bool isEnabled);
    }
}
