/*
 * Entity Framework Core context with the four entity sets this host reads and writes. The
 * UwbAppService classes share it for queries and saves, and its SQLite options come from
 * UwbHttpApiHostModule.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Uwb.Clients;
using Zalvotia.Ics.Uwb.Records;

namespace Zalvotia.Ics.Uwb.EntityFrameworkCore
{
    public class UwbDbContext : DbContext
    {
        public DbSet<UwbClient> UwbClients { get; set; }

        public DbSet<UwbClientNode> UwbClientNodes { get; set; }

        public DbSet<UwbClientNodeSimulate> UwbClientNodeSimulates { get; set; }

        public DbSet<UwbRecord> UwbRecords { get; set; }

        public UwbDbContext(DbContextOptions<UwbDbContext> options)
            : base(options)
        {
        }
    }
}
