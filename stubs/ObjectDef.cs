// The game engine's stand-in, not the engine: an object definition places nothing and writes
// itself out on each placing call.

public class ObjectDef : MapElement
{
    public ObjectDef(string name) : base(name)
    {
    }

    public void AddItem(string type, int count, float clusterDistance)
    {
        Keep("AddItem", type, count, clusterDistance);
    }

    public void SetMinDistance(float distance)
    {
        Keep("SetMinDistance", distance);
    }

    public void SetMaxDistance(float distance)
    {
        Keep("SetMaxDistance", distance);
    }

    public void PlaceAtLoc(int playerID, float x, float z, int count)
    {
        Write("PlaceAtLoc", playerID, x, z, count);
    }

    public void PlaceInArea(int playerID, Area area, int count)
    {
        Write("PlaceInArea", playerID, area, count);
    }
}
