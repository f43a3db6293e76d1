// Stand-in for the ABP packages Volo.Abp.Features and Volo.Abp.FeatureManagement, not served here.
// FeatureChecker takes the place of the feature-management store: it reads configuration key
// "Features:<feature name>", else the feature's defined default.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features
{
    public class AbpFeaturesModule : AbpModule
    {
    }

    public interface IFeatureDefinitionProvider
    {
        void Define(IFeatureDefinitionContext context);
    }

    public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IFeatureDefinitionContext context);
    }

    public interface IFeatureDefinitionContext
    {
        FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    public class FeatureGroupDefinition
    {
        /// <summary>
        /// Default value by feature name.
        /// </summary>
        public Dictionary<string, string> Features { get; } = new();

        public void AddFeature(
            string name,
            string defaultValue = null,
            LocalizableString displayName = null,
            ToggleStringValueType valueType = null,
            bool isVisibleToClients = true)
        {
            // The other arguments are ignored here, unlike ABP, which keeps them on the definition
            // it returns.
            Features[name] = defaultValue;
        }
    }

    public interface IFeatureChecker
    {
        Task<bool> IsEnabledAsync(string name);
    }

    public class FeatureChecker : IFeatureChecker, IFeatureDefinitionContext, ITransientDependency
    {
        private readonly IConfiguration _configuration;
        private readonly List<FeatureGroupDefinition> _groups = new();

        public FeatureChecker(IConfiguration configuration, IEnumerable<IFeatureDefinitionProvider> providers)
        {
            _configuration = configuration;
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
        }

        public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new FeatureGroupDefinition();
            _groups.Add(group);
            return group;
        }

        public Task<bool> IsEnabledAsync(string name)
        {
            var value = _configuration["Features:" + name]
                ?? _groups.SelectMany(g => g.Features).FirstOrDefault(f => f.Key == name).Value;
            // A value that is not a boolean gives false here, where ABP throws. An undefined name
            // with no configuration value also gives false, instead of ABP's exception.
            return Task.FromResult(bool.TryParse(value, out var enabled) && enabled);
        }
    }
}
