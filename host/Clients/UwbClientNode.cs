/*
 * Entity of one node under a UWB client, linked by ClientId; NodeType tells a device node from a
 * simulated one, and ModelType one-dimensional from two-dimensional.
 */
using System;
using Zalvotia.Ics.Uwb.Enums;

namespace Zalvotia.Ics.Uwb.Clients
{
    /// <summary>
    /// UWB分机点
    /// </summary>
    public class UwbClientNode
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public Guid ClientId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public Guid? EmployeeId { get; set; }

        public string Remark { get; set; }

        public UwbClientNodeType NodeType { get; set; }

        public Guid BindId { get; set; }

        public UwbClientNodeModelType ModelType { get; set; }
    }
}
