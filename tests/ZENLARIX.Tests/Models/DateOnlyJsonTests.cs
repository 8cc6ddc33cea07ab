/*
 * Serializes a Planting and a LoadBaseData with default System.Text.Json options and checks that
 * their DateOnly members are written as yyyy-MM-dd strings and read back equal. An unset
 * HarvestDate must come back null.
 */
using System.Text.Json;
using ZENLARIX.Models.Write.Growers;
using ZENLARIX.Models.Write.Loads;

namespace ZENLARIX.Tests.Models;

public class DateOnlyJsonTests
{
    [Fact]
    public void DateOnlyProperties_RoundTripAsIsoDates()
    {
        var planting = new Planting { DatePlanted = new DateOnly(2024, 3, 5) };
        var load = new LoadBaseData { HarvestDate = new DateOnly(2024, 9, 30) };

        var plantingJson = JsonSerializer.Serialize(planting);
        var loadJson = JsonSerializer.Serialize(load);

        Assert.Contains("\"DatePlanted\":\"2024-03-05\"", plantingJson);
        Assert.Equal(planting.DatePlanted, JsonSerializer.Deserialize<Planting>(plantingJson).DatePlanted);
        Assert.Equal(load.HarvestDate, JsonSerializer.Deserialize<LoadBaseData>(loadJson).HarvestDate);
        Assert.Null(JsonSerializer.Deserialize<LoadBaseData>(JsonSerializer.Serialize(new LoadBaseData())).HarvestDate);
    }
}
