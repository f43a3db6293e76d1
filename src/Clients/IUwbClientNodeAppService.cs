/*
 * Declares CRUD for client nodes with separate create and update inputs and a paged list request
 * filtered by client and text; GetAllListAsync takes only a client id and returns an unpaged list.
 */
using Zalvotia.Ics.Uwb.Clients.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Uwb.Clients
{
    public interface IUwbClientNodeAppService :
        ICrudAppService<UwbClientNodeDto, Guid, UwbClientNodeRequestDto, CreateUwbClientNodeDto, UpdateUwbClientNodeDto>
    {
        /// <summary>
        /// GetAllListAsync
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        Task<ListResultDto<UwbClientNodeDto>> GetAllListAsync(Guid clientId);
    }
}
