/*
 * Wraps a list of UwbRecordEto so several records move as one object.
 */
using System.Collections.Generic;

namespace Zalvotia.Ics.Uwb.Records.Dtos
{
    public class UwbRecordGroupEto
    {
        public List<UwbRecordEto> Records { get; set; }
    }
}
