// Does the game's part: makes the script, sets the map variables from name=value arguments and
// calls Main(), which writes the map that it asks the engine's stand-in for.
RMScript script = new RMScript();
foreach (string argument in args)
{
    string[] pair = argument.Split('=', 2);
    script.Variables[pair[0]] = pair[1];
}
script.Main();
