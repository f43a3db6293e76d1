// Stand-in for the ABP packages Volo.Abp.Authorization (.Abstractions) and the sign-in and
// permission-management services, not served here. PermissionChecker grants every defined
// permission to the caller when its own state checkers and each parent's pass, so the tenant
// features decide; an undefined name is not granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }

    public class AbpAuthorizationException : AbpException
    {
        public AbpAuthorizationException(string message)
            : base(message)
        {
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);

        void PostDefine(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);

        public virtual void PostDefine(IPermissionDefinitionContext context)
        {
        }
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);

        PermissionGroupDefinition GetGroup(string name);
    }

    public class PermissionGroupDefinition
    {
        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null)
        {
            // The display name is dropped here, while ABP keeps it on the definition.
            var permission = new PermissionDefinition(name, null);
            Permissions.Add(permission);
            return permission;
        }

        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            var permissions = new List<PermissionDefinition>();
            void AddWithChildren(PermissionDefinition permission)
            {
                permissions.Add(permission);
                permission.Children.ForEach(AddWithChildren);
            }
            Permissions.ForEach(AddWithChildren);
            return permissions;
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; }

        public PermissionDefinition Parent { get; }

        public List<PermissionDefinition> Children { get; } = new();

        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

        public PermissionDefinition(string name, PermissionDefinition parent)
        {
            Name = name;
            Parent = parent;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null)
        {
            var child = new PermissionDefinition(name, this);
            Children.Add(child);
            return child;
        }
    }

    public interface IPermissionChecker
    {
        Task<bool> IsGrantedAsync(string name);
    }

    public class PermissionChecker : IPermissionChecker, IPermissionDefinitionContext, ITransientDependency
    {
        private readonly Dictionary<string, PermissionGroupDefinition> _groups = new();
        private readonly ISimpleStateCheckerManager<PermissionDefinition> _stateCheckerManager;

        public PermissionChecker(
            IEnumerable<IPermissionDefinitionProvider> providers,
            ISimpleStateCheckerManager<PermissionDefinition> stateCheckerManager)
        {
            _stateCheckerManager = stateCheckerManager;
            var providerList = providers.ToList();
            providerList.ForEach(p => p.Define(this));
            providerList.ForEach(p => p.PostDefine(this));
        }

        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            // A group name that already exists replaces the earlier group here, while ABP throws
            // an AbpException for a duplicate group.
            return _groups[name] = new PermissionGroupDefinition();
        }

        public PermissionGroupDefinition GetGroup(string name)
        {
            // An unknown group name throws KeyNotFoundException from the dictionary here, where
            // ABP throws an AbpException.
            return _groups[name];
        }

        public async Task<bool> IsGrantedAsync(string name)
        {
            // If two definitions share a name, the first one found is used here, while ABP refuses
            // duplicate permission names.
            var permission = _groups.Values.SelectMany(g => g.GetPermissionsWithChildren())
                .FirstOrDefault(p => p.Name == name);
            if (permission == null)
            {
                return false;
            }

            for (; permission != null; permission = permission.Parent)
            {
                if (!await _stateCheckerManager.IsEnabledAsync(permission))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
