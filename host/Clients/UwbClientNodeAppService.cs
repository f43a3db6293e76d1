/*
 * Lists and edits the nodes of UWB clients on top of UwbAppService. Both list reads are scoped to
 * a single client id, while the inherited GetAsync looks a node up by its id alone. Reads check
 * the Default permission and writes their own. Creates and updates map straight from the input DTO
 * and set no times, since a node has none.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;
using Zalvotia.Ics.Uwb.Permissions;

namespace Zalvotia.Ics.Uwb.Clients
{
    /// <summary>
    /// UWB分机点服务; EmployeeName and BindName come from sources outside this module and stay unset.
    /// </summary>
    public class UwbClientNodeAppService : UwbAppService<UwbClientNode, UwbClientNodeDto>, IUwbClientNodeAppService
    {
        public UwbClientNodeAppService(UwbDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker, UwbPermissions.UwbClientNode.Default)
        {
        }

        protected override UwbClientNodeDto MapToGetOutputDto(UwbClientNode entity) => entity.ToDto();

        /// <summary>
        /// The nodes of one client; Filter matches a part of the name, code or remark.
        /// </summary>
        public Task<PagedResultDto<UwbClientNodeDto>> GetListAsync(UwbClientNodeRequestDto input)
        {
            // WhereIf adds the OR filter only when Filter has text, so a blank Filter returns
            // every node of the client.
            var query = DbContext.UwbClientNodes
                .Where(x => x.ClientId == input.ClientId)
                .WhereIf(!input.Filter.IsNullOrWhiteSpace(), x =>
                    x.Name.Contains(input.Filter) || x.Code.Contains(input.Filter) || x.Remark.Contains(input.Filter));
            // Code ascending is the fallback sort, used only when input.Sorting is blank.
            return GetPagedListAsync(query, input, nameof(UwbClientNode.Code));
        }

        public Task<ListResultDto<UwbClientNodeDto>> GetAllListAsync(Guid clientId)
        {
            // Every node of the client comes back unpaged and in no set order, since this query
            // has no OrderBy.
            return GetListResultAsync(DbContext.UwbClientNodes.Where(x => x.ClientId == clientId));
        }

        public Task<UwbClientNodeDto> CreateAsync(CreateUwbClientNodeDto input)
        {
            // input.ToEntity is passed as the factory, so the base builds the node only after the
            // Create check passes.
            return InsertAsync(UwbPermissions.UwbClientNode.Create, input.ToEntity);
        }

        public Task<UwbClientNodeDto> UpdateAsync(Guid id, UpdateUwbClientNodeDto input)
        {
            // input.MapTo runs on the tracked node that the base loaded by id, and the base saves
            // it after the action returns.
            return UpdateEntityAsync(UwbPermissions.UwbClientNode.Update, id, input.MapTo);
        }

        public Task DeleteAsync(Guid id)
        {
            return DeleteEntityAsync(UwbPermissions.UwbClientNode.Delete, id);
        }
    }
}
