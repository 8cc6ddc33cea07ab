/*
 * Base for JSON migrations: each subclass rewrites a JsonNode and can carry an integer version
 * through the attribute.
 */
using System.Text.Json.Nodes;

namespace ZENLARIX.Utilities.Invoicing.Migrations;

[AttributeUsage(AttributeTargets.Class)]
public class MigrationVersionAttribute : Attribute
{
    public int Version { get; }

    public MigrationVersionAttribute(int version)
    {
        Version = version;
    }
}

public abstract class Migration
{
    public abstract JsonNode Migrate(JsonNode jsonNode);
}
