using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Runs the Player as the README's start command does, in a new persistent data folder, with the
/// commands typed on its standard input; returns what it printed.
/// </summary>
static class GameRun
{
    /// <summary>Plays the commands once the splash scenes (two seconds) have handed over to the game's scene.</summary>
    public static string Play(params string[] commands)
    {
        return Play(commands, null);
    }

    /// <summary>
    /// Plays the commands, then those that then gives for what they printed up to then (a code the screen shows, to be
    /// drawn or typed).
    /// </summary>
    public static string Play(string[] commands, Func<string, string[]> then)
    {
        var all = new System.Collections.Generic.List<string> { "wait 2" };
        all.AddRange(commands);
        return PlayBuild(null, all.ToArray(), then);
    }

    /// <summary>Plays the commands from the splash, with BUILD_SETTING set to buildSetting when it is not null.</summary>
    public static string PlayBuild(string buildSetting, params string[] commands)
    {
        return PlayBuild(buildSetting, commands, null);
    }

    static string PlayBuild(string buildSetting, string[] commands, Func<string, string[]> then)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["UNITY_PERSISTENT_DATA_PATH"] = Directory.CreateTempSubdirectory().FullName;
        if (buildSetting != null)
            start.Environment["BUILD_SETTING"] = buildSetting;
        using (Process player = Process.Start(start))
        {
            player.ErrorDataReceived += (s, e) => { };
            player.BeginErrorReadLine();
            foreach (string command in commands)
                player.StandardInput.WriteLine(command);
            string output = string.Empty;
            if (then != null)
            {
                player.StandardInput.WriteLine("--");
                string line;
                do output += (line = player.StandardOutput.ReadLine()) + "\n";
                while (line != null && line != "unknown command: --");
                foreach (string command in then(output))
                    player.StandardInput.WriteLine(command);
            }
            player.StandardInput.WriteLine("quit");
            output += player.StandardOutput.ReadToEnd();
            player.WaitForExit();
            return output;
        }
    }

    /// <summary>Plays the commands from the main page: ToMainPage first.</summary>
    public static string PlayFromMainPage(params string[] commands)
    {
        return PlayFromMainPage(commands, null);
    }

    public static string PlayFromMainPage(string[] commands, Func<string, string[]> then)
    {
        var all = new System.Collections.Generic.List<string>(ToMainPage);
        all.AddRange(commands);
        return Play(all.ToArray(), then);
    }

    /// <summary>The commands that register from the home page and reach the main page.</summary>
    public static readonly string[] ToMainPage = { "wait 3", "click ShouYe/botton", "wait 3", "click HuoDongPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1" };
}
