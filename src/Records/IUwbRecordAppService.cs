using System.Threading.Tasks;
using Zalvotia.Ics.Uwb.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Uwb.Records
{
    /// <summary>
    /// UWB记录基础管理服务接口
    /// </summary>
    public interface IUwbRecordAppService :
        IReadOnlyAppService<UwbRecordDto, System.Guid,PagedAndSortedResultRequestDto>
    {
        /// <summary>
        /// 查询客户端最后的数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<ListResultDto<UwbRecordDto>> GetAllListAsync(UwbRecordGetAllListRequestInputDto input);
    }
}
