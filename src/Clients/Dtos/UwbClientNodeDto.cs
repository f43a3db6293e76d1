/*
 * Returns a client node with the same fields as the create input, plus EmployeeName and BindName,
 * which the create input lacks, and the extra properties its ABP extensible base carries.
 */
using Zalvotia.Ics.Uwb.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    [Serializable]
    public class UwbClientNodeDto : ExtensibleEntityDto<Guid>
    {
        /// <summary>
        /// Id of the client this node belongs to; the node list request filters on this same kind
        /// of id.
        /// </summary>
        public Guid ClientId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Nullable, as in the create input, so a node may have no employee.
        /// </summary>
        public Guid? EmployeeId { get; set; }

        /// <summary>
        /// 人员姓名
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public UwbClientNodeType NodeType { get; set; }

        /// <summary>
        /// 绑定的来源Id
        /// </summary>
        public Guid BindId { get; set; }

        /// <summary>
        /// 模式类型
        /// </summary>
        public UwbClientNodeModelType ModelType { get; set; }

        /// <summary>
        /// 绑定的名称
        /// </summary>
        public string BindName { get; set; }
    }
}
