/*
 * Declares the standard CRUD contract for clients, with one DTO for both create and update input,
 * plus GetAllListAsync, which takes no paging input and returns a plain list.
 */
using Zalvotia.Ics.Uwb.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Uwb.Clients
{
    public interface IUwbClientAppService : ICrudAppService<UwbClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateUwbClientDto, CreateUpdateUwbClientDto>
    {
        /// <summary>
        /// GetAllListAsync
        /// </summary>
        /// <returns></returns>
        Task<ListResultDto<UwbClientDto>> GetAllListAsync();
    }
}
