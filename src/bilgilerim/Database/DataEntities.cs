/*
 * Entity Framework context for the Veriler table, opened through the DataEntities
 * connection-string entry; Sil and Default1 each create one per page instance.
 */
namespace bilgilerim.Database
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using test.Database;

    public class DataEntities : DbContext
    {
        public DataEntities()
            : base("name=DataEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Veriler> Veriler { get; set; }
    }
}
