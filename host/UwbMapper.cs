/*
 * Mapperly generates the bodies of these partial extension methods at build time: ToDto for reads,
 * ToEntity for inserts, and MapTo for updates into an entity that already exists. With
 * RequiredMappingStrategy.Source, a source member with no matching target member is reported by
 * the generator.
 */
using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Clients.Dtos;
using Zalvotia.Ics.Uwb.Records;
using Zalvotia.Ics.Uwb.Records.Dtos;

namespace Zalvotia.Ics.Uwb
{
    /// <summary>
    /// Object mappings of the module's entities and DTOs; an update copies only the input's fields.
    /// </summary>
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Source)]
    public static partial class UwbMapper
    {
        public static partial UwbClientDto ToDto(this UwbClient client);

        /// <summary>
        /// ToEntity builds the entity with its constructor, so Id keeps the Guid from its
        /// initializer unless the input has an Id to copy.
        /// </summary>
        public static partial UwbClient ToEntity(this CreateUpdateUwbClientDto input);

        public static partial void MapTo(this CreateUpdateUwbClientDto input, [MappingTarget] UwbClient client);

        public static partial UwbClientNodeDto ToDto(this UwbClientNode node);

        public static partial UwbClientNode ToEntity(this CreateUwbClientNodeDto input);

        public static partial void MapTo(this UpdateUwbClientNodeDto input, [MappingTarget] UwbClientNode node);

        public static partial UwbClientNodeSimulateDto ToDto(this UwbClientNodeSimulate simulate);

        public static partial UwbClientNodeSimulate ToEntity(this CreateUwbClientNodeSimulateDto input);

        public static partial void MapTo(this UpdateUwbClientNodeSimulateDto input, [MappingTarget] UwbClientNodeSimulate simulate);

        public static partial UwbRecordDto ToDto(this UwbRecord record);
    }
}
