/*
 * Holds feature name constants prefixed by the group name, for example "Ics.Uwb.AllowUwbModule".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Uwb.Features
{
    public class UwbFeatures
    {
        public const string GroupName = "Ics.Uwb";

        public const string AllowUwbModule = GroupName + ".AllowUwbModule";
        public const string AllowSimulate = GroupName + ".AllowSimulate";

        /// <summary>
        /// Collects every public constant by reflection, GroupName included.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(UwbFeatures));
        }
    }
}
