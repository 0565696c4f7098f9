// The game engine's stand-in, not the engine: an area builds nothing and writes itself out when
// it is built.

public class Area : MapElement
{
    public Area(string name) : base(name)
    {
    }

    public void SetSize(float minFraction, float maxFraction)
    {
        Keep("SetSize", minFraction, maxFraction);
    }

    public void SetLocation(float x, float z)
    {
        Keep("SetLocation", x, z);
    }

    public void SetCoherence(float coherence)
    {
        Keep("SetCoherence", coherence);
    }

    public void SetSmoothDistance(int distance)
    {
        Keep("SetSmoothDistance", distance);
    }

    public void SetMix(string mix)
    {
        Keep("SetMix", mix);
    }

    public void SetQuest(bool quest)
    {
        Keep("SetQuest", quest);
    }

    public void SetCliffType(string cliffType)
    {
        Keep("SetCliffType", cliffType);
    }

    public void SetCliffEdge(int edges, float size, float variance, float spacing, int mapEdge)
    {
        Keep("SetCliffEdge", edges, size, variance, spacing, mapEdge);
    }

    public void SetCliffHeight(float height, float minHeight, float maxHeight, bool ramp)
    {
        Keep("SetCliffHeight", height, minHeight, maxHeight, ramp);
    }

    public void SetForestType(string forestType)
    {
        Keep("SetForestType", forestType);
    }

    public void SetForestDensity(float density)
    {
        Keep("SetForestDensity", density);
    }

    public void SetForestClumpiness(float clumpiness)
    {
        Keep("SetForestClumpiness", clumpiness);
    }

    public void SetForestUnderbrush(float underbrush)
    {
        Keep("SetForestUnderbrush", underbrush);
    }

    public void SetMinBlobs(int blobs)
    {
        Keep("SetMinBlobs", blobs);
    }

    public void SetMaxBlobs(int blobs)
    {
        Keep("SetMaxBlobs", blobs);
    }

    public void SetMinBlobDistance(float distance)
    {
        Keep("SetMinBlobDistance", distance);
    }

    public void SetMaxBlobDistance(float distance)
    {
        Keep("SetMaxBlobDistance", distance);
    }

    /// <summary>
    /// Writes the area out; the stand-in's build always succeeds.
    /// </summary>
    public bool Build()
    {
        Write("Build");
        // The callers GenericHuntingArea.Place and placeLegendaryNugget stop before placing when
        // Build returns false, so with this fixed true that branch is never taken in a run.
        return true;
    }
}
