using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    /// <summary>
    /// UWB客户端DTO
    /// </summary>
    [Serializable]
    public class UwbClientDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 客户端编码
        /// 区域编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 客户端名称
        /// 区域名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 人脸考勤的客户端Id
        /// </summary>
        public Guid? FaceClientId { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }
    }
}
