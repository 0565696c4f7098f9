// The game engine's stand-in, not the engine: what an area and an object definition share. It
// keeps the calls made on one and writes them out as one line when the script builds or places it.
using System;
using System.Collections.Generic;

public abstract class MapElement
{
    private readonly string m_Name;
    private readonly List<string> m_Calls = new List<string>();

    protected MapElement(string name)
    {
        m_Name = name;
    }

    public override string ToString()
    {
        return m_Name;
    }

    protected void Keep(string call, params object[] args)
    {
        m_Calls.Add(RandomMap.Format(call, args));
    }

    /// <summary>
    /// Writes the element's kind, name and kept calls, then the building or placing call.
    /// </summary>
    protected void Write(string call, params object[] args)
    {
        Console.WriteLine(GetType().Name + " " + m_Name + ": " + string.Join(" ", m_Calls) + " " + RandomMap.Format(call, args));
    }

    public void AddToClass(Class elementClass)
    {
        Keep("AddToClass", elementClass);
    }

    public void AddConstraint(Constraint constraint)
    {
        Keep("AddConstraint", constraint);
    }

    public void SetWarnFailure(bool warnFailure)
    {
        Keep("SetWarnFailure", warnFailure);
    }
}
