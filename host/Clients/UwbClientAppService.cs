/*
 * Handles create, read, update and delete of UWB clients on top of UwbAppService. Reads check the
 * Default permission and each write checks its own, always before any entity is built, loaded or
 * removed. Results go back to callers as DTOs through ToDto. The two time fields are set here from
 * local server time (DateTime.Now), not by the database.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;
using Zalvotia.Ics.Uwb.Permissions;

namespace Zalvotia.Ics.Uwb.Clients
{
    /// <summary>
    /// UWB客户端 (区域) 服务
    /// </summary>
    public class UwbClientAppService : UwbAppService<UwbClient, UwbClientDto>, IUwbClientAppService
    {
        public UwbClientAppService(UwbDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker, UwbPermissions.UwbClient.Default)
        {
        }

        protected override UwbClientDto MapToGetOutputDto(UwbClient entity) => entity.ToDto();

        /// <summary>
        /// Newest first unless the input names a sorting.
        /// </summary>
        public Task<PagedResultDto<UwbClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return GetPagedListAsync(DbContext.UwbClients, input, nameof(UwbClient.CreationTime) + " desc");
        }

        public Task<ListResultDto<UwbClientDto>> GetAllListAsync()
        {
            return GetListResultAsync(DbContext.UwbClients);
        }

        public Task<UwbClientDto> CreateAsync(CreateUpdateUwbClientDto input)
        {
            return InsertAsync(UwbPermissions.UwbClient.Create, () =>
            {
                var client = input.ToEntity();
                // CreationTime is set inside the factory, which the base calls only after the
                // Create check passes, so a refused call never builds a client.
                client.CreationTime = DateTime.Now;
                return client;
            });
        }

        public Task<UwbClientDto> UpdateAsync(Guid id, CreateUpdateUwbClientDto input)
        {
            return UpdateEntityAsync(UwbPermissions.UwbClient.Update, id, client =>
            {
                input.MapTo(client);
                // LastModificationTime is set after MapTo, so it holds even if the mapping wrote
                // that field; the base saves both changes in one SaveChangesAsync.
                client.LastModificationTime = DateTime.Now;
            });
        }

        public Task DeleteAsync(Guid id)
        {
            // An unknown id throws EntityNotFoundException in the base, which Program.cs answers
            // with 404.
            return DeleteEntityAsync(UwbPermissions.UwbClient.Delete, id);
        }
    }
}
