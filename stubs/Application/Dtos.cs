// Stand-in for the ABP package Volo.Abp.Ddd.Application.Contracts (DTO bases), not served here.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos
{
    [Serializable]
    public abstract class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    [Serializable]
    public abstract class ExtensibleEntityDto<TKey> : EntityDto<TKey>
    {
    }

    [Serializable]
    public abstract class FullAuditedEntityDto<TKey> : EntityDto<TKey>
    {
        public DateTime CreationTime { get; set; }

        public DateTime? LastModificationTime { get; set; }
    }

    [Serializable]
    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// Nothing limits this value here, unlike ABP, which rejects values below 1 or above its
        /// MaxMaxResultCount.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;

        public string Sorting { get; set; }
    }

    [Serializable]
    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }
    }

    [Serializable]
    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }

        public PagedResultDto(long totalCount, IReadOnlyList<T> items)
            : base(items)
        {
            TotalCount = totalCount;
        }
    }
}
