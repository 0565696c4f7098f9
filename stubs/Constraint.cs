// The game engine's stand-in, not the engine: classes and constraints only keep what they were
// made with, so that the areas and objects that use them can write it out.

public class Class
{
    public static readonly Class All = new Class("all");

    private readonly string m_Name;

    public Class(string name)
    {
        m_Name = name;
    }

    public override string ToString()
    {
        return m_Name;
    }
}

/// <summary>
/// Written as its name, what it keeps away from, its distance and its buffer distance.
/// </summary>
public abstract class Constraint
{
    private readonly string m_Name;
    private readonly object m_Target;
    private readonly float m_Distance;
    private float m_BufferDistance;

    protected Constraint(string name, object target, float distance)
    {
        m_Name = name;
        m_Target = target;
        m_Distance = distance;
    }

    public void SetBufferDistance(float distance)
    {
        m_BufferDistance = distance;
    }

    public override string ToString()
    {
        return RandomMap.Format(m_Name, m_Target, m_Distance, m_BufferDistance);
    }
}

public class ClassDistanceConstraint : Constraint
{
    public ClassDistanceConstraint(string name, Class target, float distance) : base(name, target, distance)
    {
    }
}

public class TypeDistanceConstraint : Constraint
{
    public TypeDistanceConstraint(string name, string type, float distance) : base(name, type, distance)
    {
    }
}

public class CliffEdgeDistanceConstraint : Constraint
{
    public CliffEdgeDistanceConstraint(string name, Area cliffArea, float distance) : base(name, cliffArea, distance)
    {
    }
}
