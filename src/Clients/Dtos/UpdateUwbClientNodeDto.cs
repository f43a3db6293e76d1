/*
 * Carries the fields a client node update may change: code, model type and remark; client, name,
 * type, employee and binding cannot be changed through it.
 */
using Zalvotia.Ics.Uwb.Enums;
using System;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    [Serializable]
    public class UpdateUwbClientNodeDto
    {
        public string Code { get; set; }

        /// <summary>
        /// 模式类型
        /// </summary>
        public UwbClientNodeModelType ModelType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
