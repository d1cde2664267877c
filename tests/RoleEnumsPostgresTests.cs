/*
 * Checks against a live PostgreSQL database that a role saved through EF Core with enum columns in
 * the "Security" schema can be found through the same Npgsql data source by an enum-typed
 * parameter and read back as enums. The database is dropped before and after, so the connection
 * needs rights to drop and create it.
 */
using dalrimex.ApplicationEvent.Role.Enums;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Xunit;

namespace dalrimex.ApplicationEvent.Role.Tests;

public class RoleEnumsPostgresTests
{
    public class Role
    {
        public Guid Id { get; set; }
        public RoleScope Scope { get; set; }
        public RoleType Type { get; set; }
    }

    private class RoleContext(DbContextOptions options) : DbContext(options)
    {
        public DbSet<Role> Roles => Set<Role>();

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Must match the schema passed to RegisterRoleEnums below.
            modelBuilder.UseRoleEnums("Security");
        }
    }

    [Fact]
    public void RoleSavedThroughEfIsFoundThroughTheDataSourceByEnumParameter()
    {
        var builder = new NpgsqlDataSourceBuilder(Environment.GetEnvironmentVariable("ROLE_CONTRACTS_DB")
            ?? "Host=localhost;Username=postgres;Password=postgres;Database=role_contracts");
        builder.RegisterRoleEnums("Security");
        using var dataSource = builder.Build();
        using var context = new RoleContext(new DbContextOptionsBuilder().UseNpgsql(dataSource).Options);
        // Dropping first forces EnsureCreated to build the current model, since it leaves an
        // existing database untouched.
        context.Database.EnsureDeleted();
        context.Database.EnsureCreated();
        context.Roles.Add(new Role { Id = Guid.NewGuid(), Scope = RoleScope.Operation, Type = RoleType.Dynamic });
        context.SaveChanges();

        using (var command = dataSource.CreateCommand("SELECT \"Scope\", \"Type\" FROM \"Roles\" WHERE \"Type\" = $1"))
        {
            // The parameter has no explicit database type, so Npgsql must infer it from the
            // RoleType value.
            command.Parameters.Add(new NpgsqlParameter { Value = RoleType.Dynamic });
            using var reader = command.ExecuteReader();
            // The database is fresh, so the only Dynamic row is the one just saved.
            Assert.True(reader.Read());
            Assert.Equal(RoleScope.Operation, reader.GetFieldValue<RoleScope>(0));
            Assert.Equal(RoleType.Dynamic, reader.GetFieldValue<RoleType>(1));
        }
        // Skipped if an assertion above throws, which leaves the database in place.
        context.Database.EnsureDeleted();
    }
}
