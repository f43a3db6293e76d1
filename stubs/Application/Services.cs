// Stand-in for the ABP package Volo.Abp.Ddd.Application.Contracts (app-service interfaces and
// module), not served here.
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Services
{
    /// <summary>
    /// ABP's IApplicationService extends IRemoteService, while this one extends nothing.
    /// </summary>
    public interface IApplicationService
    {
    }

    public interface IReadOnlyAppService<TEntityDto, in TKey, in TGetListInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);

        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
        : IReadOnlyAppService<TEntityDto, TKey, TGetListInput>
    {
        Task<TEntityDto> CreateAsync(TCreateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input);

        Task DeleteAsync(TKey id);
    }
}
