using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    /// <summary>
    /// ClientId is non-nullable, so a query with no client sends Guid.Empty.
    /// </summary>
    [Serializable]
    public class UwbClientNodeRequestDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 客户端
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 查询条件
        /// 设备名称 编号 备注
        /// </summary>
        public string Filter { get; set; }
    }
}
