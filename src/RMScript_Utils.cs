using System;

public enum TerrainPickerRegionType
{
    Mediterranean
}

/// <summary>
/// One terrain: its mix, cliff type, forest type, straggler tree type and region.
/// </summary>
public class TerrainData
{
    public string baseMix;
    public string cliffType;
    public string forestType;
    public string stragglerTreeType;
    public TerrainPickerRegionType region;
}

/// <summary>
/// One region's huntable, predator and dangerous animal types, with the suggested numbers of
/// predators and of dangerous animals.
/// </summary>
public class AnimalCollective
{
    public string huntableType;
    public string predatorType;
    public string dangerousType;
    public int suggestedPredatorNum;
    public int suggestedDangerousTypeNum;
}

/// <summary>
/// An area for one herd: callers add constraints to MainArea, then Place() builds it and places
/// the herd in it.
/// </summary>
public class GenericHuntingArea
{
    public Area MainArea;

    private string m_HuntableType;
    private int m_Count;

    public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int count)
    {
        MainArea = new Area("hunting area " + region);
        m_HuntableType = huntableType;
        m_Count = count;
    }

    public void Place()
    {
        if (!MainArea.Build())
            return;
        ObjectDef herd = new ObjectDef("herd");
        herd.AddItem(m_HuntableType, m_Count, 4f);
        herd.PlaceInArea(0, MainArea, 1);
    }
}

public partial class RMScript
{
    public string baseMix;
    public string cliffType;
    public string forestType;
    public string stragglerTreeType;
    public TerrainPickerRegionType region;
    public string huntableType;
    public string predatorType;
    public string dangerousType;
    public int suggestedPredatorNum;
    public int suggestedDangerousTypeNum;

    private int m_FailCount;

    /// <summary>
    /// Fills terrainList and animalList with the terrain that the map uses and its animals.
    /// </summary>
    private void UtilsGT_PreInit()
    {
        terrainList[m_DefaultTerrain] = new TerrainData
        {
            baseMix = "greek_grass",
            cliffType = "greek_cliff",
            forestType = "greek_forest",
            stragglerTreeType = "TreeOak",
            region = TerrainPickerRegionType.Mediterranean
        };
        animalList[TerrainPickerRegionType.Mediterranean] = new AnimalCollective
        {
            huntableType = "Deer",
            predatorType = "Wolf",
            dangerousType = "Bear",
            suggestedPredatorNum = 3,
            suggestedDangerousTypeNum = 2
        };
    }

    /// <summary>
    /// Takes the terrain's types and the animals of its region.
    /// </summary>
    private void GetTerrain(string name)
    {
        TerrainData terrain = terrainList[name];
        baseMix = terrain.baseMix;
        cliffType = terrain.cliffType;
        forestType = terrain.forestType;
        stragglerTreeType = terrain.stragglerTreeType;
        region = terrain.region;

        AnimalCollective animals = animalList[region];
        huntableType = animals.huntableType;
        predatorType = animals.predatorType;
        dangerousType = animals.dangerousType;
        suggestedPredatorNum = animals.suggestedPredatorNum;
        suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }

    /// <summary>
    /// Sets the player tier quest variable from the map variable playerLevel, capped at
    /// _gtMaxPlayerLevel.
    /// </summary>
    private void UtilsGT_Init()
    {
        int playerLevel = Math.Min(VariableGet("playerLevel", _gtStartingPlayerLevel), _gtMaxPlayerLevel);
        TriggerEffect_QuestVarSet(_gtPlayerTier, playerLevel / _gtLevelsPerTier);
    }

    /// <summary>
    /// Places the regular nuggets from the map centre: 4 on Small, 8 on Standard, 16 on Large.
    /// </summary>
    private void GenerateNuggetsAwayFromPlayer(string mapSize, Class playerClass, Class questTargetClass, Class cliffClass, bool warnFailure)
    {
        int nuggetCount = 8;
        if (string.Compare(mapSize, "Small", true) == 0)
            nuggetCount = 4;
        else if (string.Compare(mapSize, "Large", true) == 0)
            nuggetCount = 16;

        ObjectDef nuggets = new ObjectDef("nugget");
        nuggets.AddItem("Nugget", 1, 0f);
        nuggets.SetMinDistance(0f);
        nuggets.SetMaxDistance(XFractionToMeters(0.5f));
        nuggets.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 40f));
        nuggets.AddConstraint(new ClassDistanceConstraint("nugget vs quest target", questTargetClass, 10f));
        nuggets.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", cliffClass, 10f));
        nuggets.SetWarnFailure(warnFailure);
        nuggets.PlaceAtLoc(0, 0.5f, 0.5f, nuggetCount);
    }

    /// <summary>
    /// Builds an area at (x, z) and places in it one nugget with its guardians, of the map's
    /// dangerousType when strGuardian is empty; the area, nugget and guardians join nuggetClass.
    /// </summary>
    private void placeLegendaryNugget(Constraint constraint, Class nuggetClass, float x, float z, float minSize, float maxSize, int guardianCount, string strGuardian, bool warnFailure)
    {
        Area nuggetArea = new Area("legendary nugget");
        nuggetArea.SetSize(minSize, maxSize);
        nuggetArea.SetLocation(x, z);
        nuggetArea.AddToClass(nuggetClass);
        if (constraint != null)
            nuggetArea.AddConstraint(constraint);
        nuggetArea.SetWarnFailure(warnFailure);
        if (!nuggetArea.Build())
            return;

        ObjectDef nugget = new ObjectDef("legendary nugget");
        nugget.AddItem("Nugget", 1, 0f);
        nugget.AddItem(string.IsNullOrEmpty(strGuardian) ? dangerousType : strGuardian, guardianCount, 4f);
        nugget.AddToClass(nuggetClass);
        nugget.PlaceInArea(0, nuggetArea, 1);
    }

    /// <summary>
    /// Sets each champion age tech active for the player.
    /// </summary>
    private void UtilsCT_makePlayerLegendary(int playerID)
    {
        foreach (int techID in m_TechData_ChampionAge)
        {
            TriggerEffect_SetTechStatus(playerID, techID, m_TechStatusActive);
        }
    }
}
