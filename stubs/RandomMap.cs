// The game engine's stand-in, not the engine: it builds no terrain and places nothing. It writes
// each request of the map script to standard output, one line each, so that a run shows the map
// that the script asked for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public enum ElevationType
{
    Turbulence
}

public enum ModifyProtoUnitFields
{
    Hitpoints,
    LineOfSight
}

public abstract class RandomMap
{
    /// <summary>
    /// The map variables that the host set, by name.
    /// </summary>
    public Dictionary<string, string> Variables = new Dictionary<string, string>();

    private Random m_Random = new Random();
    private int m_Width;
    private int m_Height;

    public abstract void Main();

    /// <summary>
    /// A call written as its name and its arguments, such as "SetMapSize(309, 309)".
    /// </summary>
    internal static string Format(string call, params object[] args)
    {
        return call + "(" + string.Join(", ", args.Select(arg => Convert.ToString(arg, CultureInfo.InvariantCulture))) + ")";
    }

    private static void Write(string call, params object[] args)
    {
        Console.WriteLine(Format(call, args));
    }

    public string VariableGet(string name, string defaultValue)
    {
        string value;
        return Variables.TryGetValue(name, out value) ? value : defaultValue;
    }

    public bool VariableGet(string name, bool defaultValue)
    {
        return bool.Parse(VariableGet(name, defaultValue.ToString()));
    }

    public int VariableGet(string name, int defaultValue)
    {
        return int.Parse(VariableGet(name, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
    }

    public void SetStatusText(string text, float progress)
    {
        Write("SetStatusText", text, progress);
    }

    public void Info(string message)
    {
        Write("Info", message);
    }

    public void SetMapSize(int width, int height)
    {
        m_Width = width;
        m_Height = height;
        Write("SetMapSize", width, height);
    }

    public void SetMapElevationParameters(ElevationType type, float frequency, int octaves, float persistence, float variation)
    {
        Write("SetMapElevationParameters", type, frequency, octaves, persistence, variation);
    }

    public void InitializeAsLandWithMix(string mix, float height, float variation)
    {
        Write("InitializeAsLandWithMix", mix, height, variation);
    }

    public void SetMapType(string mapType)
    {
        Write("SetMapType", mapType);
    }

    public void SetPlacementTeam(int team)
    {
        Write("SetPlacementTeam", team);
    }

    public void SetPlacementSection(float from, float to)
    {
        Write("SetPlacementSection", from, to);
    }

    public void PlacePlayersCircular(float xRadius, float zRadius, float variance)
    {
        Write("PlacePlayersCircular", xRadius, zRadius, variance);
    }

    public void CreatePlayerAreas(Class areaClass, int tiles, bool warnFailure)
    {
        Write("CreatePlayerAreas", areaClass, tiles, warnFailure);
    }

    public void PlaceExternalObjects(Class objectClass, float offset)
    {
        Write("PlaceExternalObjects", objectClass, offset);
    }

    /// <summary>
    /// A random number from min to max, both ends included.
    /// </summary>
    public int RandInt(int min, int max)
    {
        return m_Random.Next(min, max + 1);
    }

    /// <summary>
    /// A tile is 2 m by 2 m, so the map of SetMapSize holds width * height / 4 tiles.
    /// </summary>
    public float AreaTilesToFraction(int tiles)
    {
        return 4f * tiles / (m_Width * m_Height);
    }

    public float XMetersToFraction(float meters)
    {
        return meters / m_Width;
    }

    public float ZMetersToFraction(float meters)
    {
        return meters / m_Height;
    }

    public float XFractionToMeters(float fraction)
    {
        return fraction * m_Width;
    }

    public void AddTriggerEffect(string effectName)
    {
        Write("AddTriggerEffect", effectName);
    }

    public void SetTriggerEffectParam(string paramName, string value)
    {
        Write("SetTriggerEffectParam", paramName, value);
    }

    public void SetTriggerEffectParamInt(string paramName, int value)
    {
        Write("SetTriggerEffectParamInt", paramName, value);
    }

    public void SetTriggerEffectParamFloat(string paramName, float value)
    {
        Write("SetTriggerEffectParamFloat", paramName, value);
    }

    public void SetTriggerEffectParamArmy(string paramName, int playerID, int armyID)
    {
        Write("SetTriggerEffectParamArmy", paramName, playerID, armyID);
    }

    public void SetTriggerEffectParamUnit(string paramName, int unitID)
    {
        Write("SetTriggerEffectParamUnit", paramName, unitID);
    }
}
