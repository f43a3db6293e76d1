using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;
using Zalvotia.Ics.Uwb.Permissions;
using Zalvotia.Ics.Uwb.Records.Dtos;

namespace Zalvotia.Ics.Uwb.Records
{
    /// <summary>
    /// UWB记录基础管理服务; it reads the records that the readings' producer writes.
    /// </summary>
    public class UwbRecordAppService : UwbAppService<UwbRecord, UwbRecordDto>, IUwbRecordAppService
    {
        public UwbRecordAppService(UwbDbContext dbContext, IPermissionChecker permissionChecker)
            : base(dbContext, permissionChecker, UwbPermissions.UwbRecord.Default)
        {
        }

        protected override UwbRecordDto MapToGetOutputDto(UwbRecord entity) => entity.ToDto();

        /// <summary>
        /// Newest RecordTime first unless the input names a sorting.
        /// </summary>
        public Task<PagedResultDto<UwbRecordDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return GetPagedListAsync(DbContext.UwbRecords, input, nameof(UwbRecord.RecordTime) + " desc");
        }

        /// <summary>
        /// Every record that meets each criterion given, in RecordTime order.
        /// </summary>
        public Task<ListResultDto<UwbRecordDto>> GetAllListAsync(UwbRecordGetAllListRequestInputDto input)
        {
            var query = DbContext.UwbRecords
                .WhereIf(input.StartTime.HasValue, x => x.RecordTime >= input.StartTime)
                .WhereIf(input.EndTime.HasValue, x => x.RecordTime <= input.EndTime)
                .WhereIf(!input.Tag.IsNullOrWhiteSpace(), x => x.Tag == input.Tag)
                .WhereIf(input.EmployeeId.HasValue, x => x.EmployeeId == input.EmployeeId)
                .OrderBy(x => x.RecordTime);
            return GetListResultAsync(query);
        }
    }
}
