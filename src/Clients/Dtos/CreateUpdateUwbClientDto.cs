using System;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    /// <summary>
    /// Shared by create and update in IUwbClientAppService, so a field added here is updatable as
    /// well.
    /// </summary>
    [Serializable]
    public class CreateUpdateUwbClientDto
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
