/*
 * Registers the module's two feature toggles under one localized group, both off by default and
 * visible to clients; the permission provider's state checkers read these features to enable or
 * disable permissions.
 */
using Zalvotia.Ics.Uwb.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.Uwb.Features
{
    public class UwbFeatureDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            var group = context.AddGroup(UwbFeatures.GroupName, L("Uwb"));

            // The toggle value type stores booleans as strings, so the default is written as
            // false.ToString(), which gives "False".
            group.AddFeature(
                UwbFeatures.AllowUwbModule,
                defaultValue: false.ToString(),
                displayName: L("Feature:AllowUwbModule"),
                valueType: new ToggleStringValueType(),
                isVisibleToClients: true
            );

            // Gates the simulate permissions in addition to the module toggle, so both must be on
            // for them.
            group.AddFeature(
                UwbFeatures.AllowSimulate,
                defaultValue: false.ToString(),
                displayName: L("Feature:AllowSimulate"),
                valueType: new ToggleStringValueType(),
                isVisibleToClients: true
            );
        }

        /// <summary>
        /// Wraps a key as a localizable string from the module's resource, resolved when it is
        /// displayed.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<UwbResource>(name);
        }
    }
}
