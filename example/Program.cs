/*
 * Creates roles from command-line arguments through Entity Framework Core, reads them back with a
 * raw Npgsql query, and prints each one and then a JSON bulk-created message. The connection
 * string comes from ROLE_CONTRACTS_DB or a local default. One schema argument goes both to the
 * data source builder and to the context's model, so the EF mapping and the raw command use the
 * same schema name.
 */
using System.Text.Json;
using dalrimex.ApplicationEvent.Role;
using dalrimex.ApplicationEvent.Role.Enums;
using dalrimex.ApplicationEvent.Role.Replication;
using Microsoft.EntityFrameworkCore;
using Npgsql;

// Usage: dotnet run --project example -- SCHEMA NAME:SCOPE:TYPE...
var schema = args[0];
var builder = new NpgsqlDataSourceBuilder(Environment.GetEnvironmentVariable("ROLE_CONTRACTS_DB")
    ?? "Host=localhost;Username=postgres;Password=postgres;Database=role_contracts");
// Done before Build, since the built data source is shared by the EF context and the raw command.
builder.RegisterRoleEnums(schema);
using var dataSource = builder.Build();
using var context = new RoleContext(new DbContextOptionsBuilder().UseNpgsql(dataSource).Options, schema);
// EnsureCreated does nothing if the database already exists, so a changed model is not applied to
// an existing one.
context.Database.EnsureCreated();

var ids = new List<Guid>();
// Each argument after the schema reads NAME:SCOPE:TYPE, e.g. "Admins:Global:Static". Fewer than
// three parts throws, extra parts are ignored, and Enum.Parse throws on an unknown name.
foreach (var parts in args.Skip(1).Select(arg => arg.Split(':')))
{
    var role = new Role { Id = Guid.NewGuid(), Name = parts[0], Scope = Enum.Parse<RoleScope>(parts[1]), Type = Enum.Parse<RoleType>(parts[2]) };
    context.Roles.Add(role);
    ids.Add(role.Id);
}
context.SaveChanges();

var message = new RoleEvent.BulkCreated();
// ANY($1) matches only the ids saved in this run, and rows come back in no guaranteed order.
using (var command = dataSource.CreateCommand("SELECT \"Id\", \"Name\", \"Scope\", \"Type\" FROM \"Roles\" WHERE \"Id\" = ANY($1)"))
{
    command.Parameters.Add(new NpgsqlParameter { Value = ids.ToArray() });
    using var reader = command.ExecuteReader();
    while (reader.Read())
    {
        var created = new RoleEvent.Created { Id = reader.GetGuid(0), Name = reader.GetString(1), Scope = reader.GetFieldValue<RoleScope>(2), Type = reader.GetFieldValue<RoleType>(3) };
        Console.WriteLine($"{created.Name}: {created.Scope} {created.Type}");
        message.Data.Add(created);
    }
}
Console.WriteLine(JsonSerializer.Serialize(message));

public class Role
{
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public RoleScope Scope { get; set; }
    public RoleType Type { get; set; }
}

public class RoleContext(DbContextOptions options, string schema) : DbContext(options)
{
    public DbSet<Role> Roles => Set<Role>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.UseRoleEnums(schema);
    }
}
