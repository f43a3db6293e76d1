/*
 * Optional filters for the record list query: a start and end time, a tag and an employee id.
 */
using System;

namespace Zalvotia.Ics.Uwb.Records.Dtos
{
    public class UwbRecordGetAllListRequestInputDto
    {
        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string Tag { get; set; }

        public Guid? EmployeeId { get; set; }
    }
}
