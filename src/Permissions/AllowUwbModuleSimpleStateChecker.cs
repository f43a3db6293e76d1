/*
 * Enables a permission definition only while a named feature is on for the current context; the
 * feature name is fixed at construction, so one class serves both the module and simulate toggles.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.Uwb.Permissions
{
    public class AllowUwbModuleSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        private readonly string _featureName;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="featureName"></param>
        public AllowUwbModuleSimpleStateChecker(string featureName)
        {
            _featureName = featureName;
        }

        /// <inheritdoc />
        public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
        {
            // Resolves the feature checker from the context's provider on each check, since the
            // checker itself is created with new rather than injected.
            var checker = context.ServiceProvider.GetRequiredService<IFeatureChecker>();
            return await checker.IsEnabledAsync(_featureName);
        }
    }
}
