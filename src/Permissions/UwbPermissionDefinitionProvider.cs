/*
 * Defines the Uwb permission group with home, record, client, node and simulate permissions,
 * giving the editable areas create, update and delete children, then gates them by features.
 * Define runs before PostDefine, so PostDefine can walk the finished group and attach the module
 * toggle checker to every permission in it. The simulate permissions also carry a separate
 * simulate toggle checker added in Define.
 */
using Zalvotia.Ics.Uwb.Features;
using Zalvotia.Ics.Uwb.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.Uwb.Permissions;

public class UwbPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void PostDefine(IPermissionDefinitionContext context)
    {
        // One checker instance is shared by all permissions, as it holds only the feature name.
        var allowUwbStateChecker = new AllowUwbModuleSimpleStateChecker(UwbFeatures.AllowUwbModule);

        var uwbGroup = context.GetGroup(UwbPermissions.GroupName);
        // GetPermissionsWithChildren flattens the tree, so children such as Create are gated too,
        // not only the top-level permissions.
        foreach (var item in uwbGroup.GetPermissionsWithChildren())
        {
            item.StateCheckers.Add(allowUwbStateChecker);
        }
    }

    public override void Define(IPermissionDefinitionContext context)
    {
        var uwbGroup = context.AddGroup(UwbPermissions.GroupName, L("Permission:Uwb"));

        uwbGroup.AddPermission(UwbPermissions.UwbHome.Default, L("Permission:UwbHome"));
        uwbGroup.AddPermission(UwbPermissions.UwbRecord.Default, L("Permission:UwbRecord"));

        var clientPermission = uwbGroup.AddPermission(UwbPermissions.UwbClient.Default, L("Permission:UwbClient"));
        clientPermission.AddChild(UwbPermissions.UwbClient.Create, L("Permission:Create"));
        clientPermission.AddChild(UwbPermissions.UwbClient.Update, L("Permission:Update"));
        clientPermission.AddChild(UwbPermissions.UwbClient.Delete, L("Permission:Delete"));


        var nodePermission = uwbGroup.AddPermission(UwbPermissions.UwbClientNode.Default, L("Permission:UwbClientNode"));
        nodePermission.AddChild(UwbPermissions.UwbClientNode.Create, L("Permission:Create"));
        nodePermission.AddChild(UwbPermissions.UwbClientNode.Update, L("Permission:Update"));
        nodePermission.AddChild(UwbPermissions.UwbClientNode.Delete, L("Permission:Delete"));

        // Simulate permissions need both features on: this checker plus the module checker added
        // in PostDefine, since a permission is enabled only when all its state checkers pass.
        var allowSimulateStateChecker = new AllowUwbModuleSimpleStateChecker(UwbFeatures.AllowSimulate);
        var nodeSimulatePermission = uwbGroup.AddPermission(UwbPermissions.UwbClientNodeSimulate.Default, L("Permission:UwbClientNodeSimulate"));
        nodeSimulatePermission.StateCheckers.Add(allowSimulateStateChecker);
        // AddChild returns the new child, so its checker can be attached in the same statement.
        nodeSimulatePermission.AddChild(UwbPermissions.UwbClientNodeSimulate.Create, L("Permission:Create")).StateCheckers.Add(allowSimulateStateChecker);
        nodeSimulatePermission.AddChild(UwbPermissions.UwbClientNodeSimulate.Update, L("Permission:Update")).StateCheckers.Add(allowSimulateStateChecker);
        nodeSimulatePermission.AddChild(UwbPermissions.UwbClientNodeSimulate.Delete, L("Permission:Delete")).StateCheckers.Add(allowSimulateStateChecker);
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<UwbResource>(name);
    }
}
