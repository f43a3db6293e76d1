/*
 * Paged, sorted filter for listing simulated nodes by name, device number and node position; Node
 * is nullable here, unlike in the simulate DTOs, so it can be left unset.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    [Serializable]
    public class UwbClientNodeSimulateGetListInput : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 模拟点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 模拟的分机点位置
        /// </summary>
        public byte? Node { get; set; }
    }
}
