using Zalvotia.Ics.Uwb.Enums;
using System;

namespace Zalvotia.Ics.Uwb.Clients.Dtos
{
    /// <summary>
    /// BindId is non-nullable, so omitting it sends Guid.Empty rather than null.
    /// </summary>
    [Serializable]
    public class CreateUwbClientNodeDto
    {
        /// <summary>
        /// 客户端
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// Code and Name are unconstrained here; length and uniqueness rules are not applied by
        /// this type.
        /// </summary>
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 分机点类别
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        public Guid? EmployeeId { get; set; }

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
    }
}
