/*
 * Every entity service follows one pattern. It checks a permission name through
 * IPermissionChecker, then reads or writes the entity set of the shared UwbDbContext, then maps
 * entities with the subclass's MapToGetOutputDto. Reads use the policy given to the constructor,
 * while each write names its own. A refused check throws AbpAuthorizationException and an unknown
 * id EntityNotFoundException, which Program.cs answers with 403 and 404.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Uwb.EntityFrameworkCore;

namespace Zalvotia.Ics.Uwb
{
    /// <summary>
    /// Base of the module's app services over <see cref="UwbDbContext"/>: permission checks, lookup
    /// by id, paging and sorting, as ABP's CRUD services do them.
    /// </summary>
    public abstract class UwbAppService<TEntity, TEntityDto> : ITransientDependency
        where TEntity : class
    {
        protected UwbDbContext DbContext { get; }

        protected IPermissionChecker PermissionChecker { get; }

        /// <summary>
        /// Checked by GetAsync and by the lists.
        /// </summary>
        protected string GetPolicyName { get; }

        protected UwbAppService(UwbDbContext dbContext, IPermissionChecker permissionChecker, string getPolicyName)
        {
            DbContext = dbContext;
            PermissionChecker = permissionChecker;
            GetPolicyName = getPolicyName;
        }

        protected abstract TEntityDto MapToGetOutputDto(TEntity entity);

        public virtual async Task<TEntityDto> GetAsync(Guid id)
        {
            // The check comes before the lookup, so a caller without the permission gets 403 even
            // for an id that does not exist.
            await CheckPolicyAsync(GetPolicyName);
            return MapToGetOutputDto(await GetEntityByIdAsync(id));
        }

        protected async Task CheckPolicyAsync(string policyName)
        {
            if (!await PermissionChecker.IsGrantedAsync(policyName))
            {
                throw new AbpAuthorizationException("Authorization failed! Given policy has not granted: " + policyName);
            }
        }

        protected async Task<TEntity> GetEntityByIdAsync(Guid id)
        {
            // FindAsync looks in the change tracker before querying the database. The ?? throw
            // turns a miss into EntityNotFoundException naming the type and id.
            return await DbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        protected async Task<PagedResultDto<TEntityDto>> GetPagedListAsync(
            IQueryable<TEntity> query, PagedAndSortedResultRequestDto input, string defaultSorting)
        {
            await CheckPolicyAsync(GetPolicyName);
            // The count is taken before sorting and paging, so TotalCount covers all matches. For
            // example, 42 matches with SkipCount 20 and MaxResultCount 10 give TotalCount 42 and
            // items 21 to 30.
            var totalCount = await query.CountAsync();
            // OrderBy takes a Dynamic LINQ string such as "CreationTime desc". A property name in
            // input.Sorting that the entity lacks fails when the string is parsed.
            var entities = await query
                .OrderBy(input.Sorting.IsNullOrWhiteSpace() ? defaultSorting : input.Sorting)
                .PageBy(input.SkipCount, input.MaxResultCount)
                .ToListAsync();
            // Mapping runs in memory after ToListAsync, so MapToGetOutputDto need not translate to
            // SQL.
            return new PagedResultDto<TEntityDto>(totalCount, entities.Select(MapToGetOutputDto).ToList());
        }

        protected async Task<ListResultDto<TEntityDto>> GetListResultAsync(IQueryable<TEntity> query)
        {
            await CheckPolicyAsync(GetPolicyName);
            // There is no count or paging here: every matching row is loaded, in whatever order
            // the given query carries.
            return new ListResultDto<TEntityDto>((await query.ToListAsync()).Select(MapToGetOutputDto).ToList());
        }

        protected async Task<TEntityDto> InsertAsync(string policyName, Func<TEntity> create)
        {
            await CheckPolicyAsync(policyName);
            // The factory runs only after the check passes. Add marks the entity for insert, and
            // SaveChangesAsync writes it before it is mapped back.
            var entity = create();
            DbContext.Add(entity);
            await DbContext.SaveChangesAsync();
            return MapToGetOutputDto(entity);
        }

        protected async Task<TEntityDto> UpdateEntityAsync(string policyName, Guid id, Action<TEntity> update)
        {
            await CheckPolicyAsync(policyName);
            var entity = await GetEntityByIdAsync(id);
            // The action edits the tracked entity, so the change tracker sees which properties
            // changed and SaveChangesAsync writes only those.
            update(entity);
            await DbContext.SaveChangesAsync();
            return MapToGetOutputDto(entity);
        }

        protected async Task DeleteEntityAsync(string policyName, Guid id)
        {
            await CheckPolicyAsync(policyName);
            // The entity is loaded first, so an unknown id throws EntityNotFoundException instead
            // of removing nothing.
            DbContext.Remove(await GetEntityByIdAsync(id));
            await DbContext.SaveChangesAsync();
        }
    }
}
