/*
 * Handles create, read, update and delete of simulated nodes on top of UwbAppService, plus a
 * switch for IsEnabled. Reads check the Default permission. Create checks Create, while both
 * update and the switch check Update, and each check runs before any entity is built or loaded.
 * Each write saves through the shared context and returns the mapped DTO. Both time fields are set
 * here from local server time.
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
    /// UWB模拟分机点服务; a new simulated node is disabled until SetIsEnabledAsync turns it on.
    /// </summary>
    public class UwbClientNodeSimulateAppService : UwbAppService<UwbClientNodeSimulate, UwbClientNodeSimulateDto>,
        IUwbClientNodeSimulateAppService
    {
        public UwbClientNodeSimulateAppService(UwbDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker, UwbPermissions.UwbClientNodeSimulate.Default)
        {
        }

        protected override UwbClientNodeSimulateDto MapToGetOutputDto(UwbClientNodeSimulate entity) => entity.ToDto();

        /// <summary>
        /// Name and DeviceNo match a part; Node filters whenever it has a value. Newest first unless
        /// the input names a sorting.
        /// </summary>
        public Task<PagedResultDto<UwbClientNodeSimulateDto>> GetListAsync(UwbClientNodeSimulateGetListInput input)
        {
            // Blank or whitespace Name and DeviceNo add no condition. Node is tested with
            // HasValue, not for zero, so a null Node skips the filter while 0 keeps only node 0.
            var query = DbContext.UwbClientNodeSimulates
                .WhereIf(!input.Name.IsNullOrWhiteSpace(), x => x.Name.Contains(input.Name))
                .WhereIf(!input.DeviceNo.IsNullOrWhiteSpace(), x => x.DeviceNo.Contains(input.DeviceNo))
                .WhereIf(input.Node.HasValue, x => x.Node == input.Node);
            // Falls back to CreationTime descending only when input.Sorting is blank.
            return GetPagedListAsync(query, input, nameof(UwbClientNodeSimulate.CreationTime) + " desc");
        }

        public Task<UwbClientNodeSimulateDto> CreateAsync(CreateUwbClientNodeSimulateDto input)
        {
            return InsertAsync(UwbPermissions.UwbClientNodeSimulate.Create, () =>
            {
                var simulate = input.ToEntity();
                // Set inside the factory, which runs only after the Create check passes.
                simulate.CreationTime = DateTime.Now;
                return simulate;
            });
        }

        public Task<UwbClientNodeSimulateDto> UpdateAsync(Guid id, UpdateUwbClientNodeSimulateDto input)
        {
            return UpdateEntityAsync(UwbPermissions.UwbClientNodeSimulate.Update, id, simulate =>
            {
                input.MapTo(simulate);
                // LastModificationTime is set after MapTo, so the mapping cannot leave the old
                // value behind.
                simulate.LastModificationTime = DateTime.Now;
            });
        }

        public Task<UwbClientNodeSimulateDto> SetIsEnabledAsync(Guid id, bool isEnabled)
        {
            // The switch needs the Update permission and stamps LastModificationTime. Setting the
            // value a node already has still saves and stamps it, e.g. true on an enabled node.
            return UpdateEntityAsync(UwbPermissions.UwbClientNodeSimulate.Update, id, simulate =>
            {
                simulate.IsEnabled = isEnabled;
                simulate.LastModificationTime = DateTime.Now;
            });
        }

        public Task DeleteAsync(Guid id)
        {
            return DeleteEntityAsync(UwbPermissions.UwbClientNodeSimulate.Delete, id);
        }
    }
}
