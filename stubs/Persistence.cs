// Stand-in for the maker's package dalrimex.Core.Extensions, which no registry serves.
using System.Globalization;
using Npgsql.NameTranslation;

namespace dalrimex.Core.Extensions.Persistence;

public static class StringExtensions
{
    public static string ToSnakeCase(this string value)
    {
        return NpgsqlSnakeCaseNameTranslator.ConvertToSnakeCase(value, CultureInfo.InvariantCulture);
    }
}
