/*
 * Entity row of a UWB client area in UwbClients; Id gets a new Guid when the object is built, and
 * UwbClientAppService sets both time fields.
 */
using System;

namespace Zalvotia.Ics.Uwb.Clients
{
    /// <summary>
    /// UWB客户端 (区域)
    /// </summary>
    public class UwbClient
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public string Code { get; set; }

        public string Name { get; set; }

        public Guid? FaceClientId { get; set; }

        public string Remark { get; set; }

        public DateTime CreationTime { get; set; }

        public DateTime? LastModificationTime { get; set; }
    }
}
