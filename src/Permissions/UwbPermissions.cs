/*
 * Holds permission name constants built by concatenation from the group name, for example
 * "Uwb.UwbClient.Create"; nested classes pair each area's Default name with its Create, Update and
 * Delete children.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Uwb.Permissions;

public class UwbPermissions
{
    /// <summary>
    /// Differs from the feature group name "Ics.Uwb"; the permission provider looks the group up by
    /// this name in PostDefine.
    /// </summary>
    public const string GroupName = "Uwb";

    /// <summary>
    /// Returns every public constant in this class and its nested classes, GroupName included, so
    /// the result holds more than permission names.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(UwbPermissions));
    }

    public class UwbHome
    {
        public const string Default = GroupName + ".UwbHome";
    }

    public class UwbRecord
    {
        public const string Default = GroupName + ".UwbRecord";
    }

    public class UwbClient
    {
        public const string Default = GroupName + ".UwbClient";

        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    public class UwbClientNode
    {
        public const string Default = GroupName + ".UwbClientNode";

        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    public class UwbClientNodeSimulate
    {
        public const string Default = GroupName + ".UwbClientNodeSimulate";

        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
