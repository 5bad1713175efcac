/*
 * Entity Framework Core context holding the ASP.NET Identity tables for ApplicationUser plus one
 * DbSet per catalogue entity. The services query and save through these sets.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using ZalveNix.Domain.Autherization;
using ZalveNix.Domain.Currencies;
using ZalveNix.Domain.Customers;
using ZalveNix.Domain.Developers;
using ZalveNix.Domain.Districts;
using ZalveNix.Domain.Finishings;
using ZalveNix.Domain.ProductImages;
using ZalveNix.Domain.Products;
using ZalveNix.Domain.ProjectImages;
using ZalveNix.Domain.Projects;
using ZalveNix.Domain.StorageFiles;
using ZalveNix.Domain.Types;

namespace ZalveNix.Data
{
    public class ApplicationDbContext : IdentityDbContext<ApplicationUser>
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        public DbSet<Currency> Currencies { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<Developer> Developers { get; set; }
        public DbSet<District> Districts { get; set; }
        public DbSet<Finishing> Finishings { get; set; }
        public DbSet<PropertyType> PropertyTypes { get; set; }
        public DbSet<Project> Projects { get; set; }
        public DbSet<ProjectImage> ProjectImages { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<ProductImage> ProductImages { get; set; }
        public DbSet<StorageFile> StorageFiles { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // This call must come first because it configures the Identity entities' keys and
            // tables, which the model needs before the seed below is added.
            base.OnModelCreating(builder);
            // Seeds two currencies with fixed ids 1 and 2 through migrations, so changing an id or
            // name here makes the next migration update that row.
            builder.Entity<Currency>().HasData(new Currency { Id = 1, Name = "EGP" }, new Currency { Id = 2, Name = "USD" });
        }
    }
}
