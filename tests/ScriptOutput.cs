using System;
using System.IO;
using Xunit;

// The stand-in writes to standard output, which the tests read, so they must not run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the script as the example does and gives back the lines that the engine's stand-in wrote.
/// </summary>
public static class ScriptOutput
{
    public static string[] RunMain(params string[] variables)
    {
        RMScript script = new RMScript();
        foreach (string variable in variables)
        {
            string[] pair = variable.Split('=', 2);
            script.Variables[pair[0]] = pair[1];
        }
        return Lines(script.Main);
    }

    public static string[] Effects(Action<RMScript> calls)
    {
        RMScript script = new RMScript();
        return Lines(() => calls(script));
    }

    private static string[] Lines(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }
}
