using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Uwb;

/// <summary>
/// The module's shared domain layer: its enums and localization resource.
/// </summary>
public class UwbDomainSharedModule : AbpModule
{

}
