/*
 * Declares the ABP module for these contracts and pulls in the shared domain, application
 * contracts, authorization and features modules it depends on.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Features;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Uwb;

[DependsOn(
    typeof(UwbDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
    )]
[DependsOn(typeof(AbpFeaturesModule))]
public class UwbApplicationContractsModule : AbpModule
{

}
