/*
 * Runs the whole script through ScriptOutput.RunMain with chosen map variables and checks the
 * printed lines by prefix. Each built area or placed object prints one line, headed by its kind
 * and name, and each trigger effect prints its name followed by one line per parameter. The tests
 * cover the map side and forest count for each size, the player tier against playerLevel, and
 * legendary against regular nuggets.
 */
using System;
using System.Linq;
using Xunit;

public class MapTests
{
    [Theory]
    [InlineData("Small", 219, 6)]
    [InlineData("Standard", 309, 12)]
    [InlineData("Large", 357, 24)]
    public void MainLaysOutTheMapForEachSize(string mapSize, int mapSide, int forestCount)
    {
        string[] lines = ScriptOutput.RunMain("mapSize=" + mapSize);

        Assert.Contains("SetMapSize(" + mapSide + ", " + mapSide + ")", lines);
        Assert.Equal(forestCount, lines.Count(line => line.StartsWith("Area forest")));
        // Assert.All passes on an empty sequence, so this holds even when no StoneMine line is
        // printed.
        Assert.All(lines.Where(line => line.StartsWith("ObjectDef StoneMine")), line => Assert.Contains("AddConstraint(avoid Nuggets(", line));
        Assert.Contains("AddConstraint(quest target constraint(", Assert.Single(lines, line => line.StartsWith("ObjectDef Trees")));
    }

    [Fact]
    public void PlayerTierFollowsThePlayerLevelUpToTheCap()
    {
        // The tier is the capped level divided by _gtLevelsPerTier with integer division, so these
        // three results pin the default level, the cap and the tier size together.
        Assert.Equal("SetTriggerEffectParamInt(Value, 4)", PlayerTier(ScriptOutput.RunMain()));
        Assert.Equal("SetTriggerEffectParamInt(Value, 6)", PlayerTier(ScriptOutput.RunMain("playerLevel=33")));
        Assert.Equal("SetTriggerEffectParamInt(Value, 8)", PlayerTier(ScriptOutput.RunMain("playerLevel=50")));
    }

    [Fact]
    public void LegendaryModePlacesLegendaryNuggetsAndMakesPlayersTwoAndFourLegendary()
    {
        string[] lines = ScriptOutput.RunMain("IsLegendary=true");

        Assert.Equal(3, lines.Count(line => line.StartsWith("Area legendary nugget")));
        Assert.All(lines.Where(line => line.StartsWith("ObjectDef legendary nugget")), line => Assert.Contains("AddItem(Bear, ", line));
        Assert.DoesNotContain(lines, line => line.StartsWith("ObjectDef nugget"));
        // This list must match m_TechData_ChampionAge in order, and Assert.Equal on arrays
        // compares position by position, so all of player 2's techs must come before any of player
        // 4's.
        int[] championTechs = { 0, 1498, 1179, 110, 111, 112, 1777, 1499, 1181, 1757, 1500, 1180, 1917, 1992, 1993, 1483, 1501, 1505, 1744, 1646, 1648, 2365, 2467, 2468 };
        string[] activeTechs = new[] { 2, 4 }.SelectMany(player => championTechs.Select(tech =>
            "SetTriggerEffectParamInt(PlayerID, " + player + ") SetTriggerEffectParamInt(TechID, " + tech + ") SetTriggerEffectParamInt(Status, 2)")).ToArray();
        Assert.Equal(activeTechs, TechStatuses(lines));
    }

    [Fact]
    public void RegularNuggetsFollowTheMapSizeWhenNotLegendary()
    {
        // Lower case still gives 16 nuggets, because the map size is compared ignoring case.
        string[] lines = ScriptOutput.RunMain("mapSize=large");

        Assert.EndsWith("PlaceAtLoc(0, 0.5, 0.5, 16)", Assert.Single(lines, line => line.StartsWith("ObjectDef nugget")));
        Assert.DoesNotContain(lines, line => line.StartsWith("Area legendary nugget"));
        Assert.Empty(TechStatuses(lines));
    }

    private static string PlayerTier(string[] lines)
    {
        // Takes the line right after the quest variable's name, which the test expects to be its
        // value; if the name line is missing, IndexOf gives -1 and the first output line is
        // returned.
        return lines[Array.IndexOf(lines, "SetTriggerEffectParam(QVName, GT_PlayerTier)") + 1];
    }

    /// <summary>
    /// The player, tech and status of each Set Tech Status effect.
    /// </summary>
    private static string[] TechStatuses(string[] lines)
    {
        return Enumerable.Range(0, lines.Length).Where(i => lines[i] == "AddTriggerEffect(Set Tech Status)")
            .Select(i => string.Join(" ", lines, i + 1, 3)).ToArray();
    }
}
