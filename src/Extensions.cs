using Microsoft.EntityFrameworkCore;
using Npgsql;
using dalrimex.ApplicationEvent.Role.Enums;
using dalrimex.Core.Extensions.Persistence;

namespace dalrimex.ApplicationEvent.Role;

/// <summary>
/// Both methods take the same schema so the Npgsql data source and the EF Core model agree on where
/// the role enum types live.
/// </summary>
public static class Extensions
{
    // Registers PostgreSQL enum type mappings with Npgsql under the schema-qualified name,
    // the schema kept as given and the type name snake-cased as HasPostgresEnum names it.
    public static void RegisterRoleEnums(this NpgsqlDataSourceBuilder dataSourceBuilder, string schema)
    {
        dataSourceBuilder.MapEnum<RoleScope>(schema + "." + "RoleScope".ToSnakeCase());
        dataSourceBuilder.MapEnum<RoleType>(schema + "." + "RoleType".ToSnakeCase());
    }

    // Declares the corresponding PostgreSQL enum types on the EF Core model.
    public static void UseRoleEnums(this ModelBuilder modelBuilder, string schema)
    {
        modelBuilder.HasPostgresEnum<RoleScope>(schema);
        modelBuilder.HasPostgresEnum<RoleType>(schema);
    }
}
