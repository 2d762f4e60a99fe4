// Each job of the game, played through the example program as a user would: actions in, what it prints out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Each Play call starts fresh processes, so the level-two test replays the whole win before its
/// further actions instead of continuing an earlier run.
/// </summary>
public class Jobs
{
    [Fact]
    public void SelectionOpensAModeShowsItsLocksAndLoadsALevel()
    {
        // A "click on STYLE" is resolved from the output of the actions before it, so the frames
        // ahead of each click are what let that button get drawn first.
        string output = Jobs.Play("load 1", "frames 1", "click on attackStyle", "frames 2", "click on Alevel1Style", "frames 1");
        Assert.Contains(" AlockText1\n", output);
        Assert.DoesNotContain("Alevel2Style", output);
        Assert.Single(Regex.Matches(output, "attack mode"));
        Assert.Contains("Attack level 1\nscene 2 Level1\n", output);
    }

    [Fact]
    public void QuitDialogShowsTheAdNoGoesBackToTheMenuAndYesQuits()
    {
        string no = Jobs.Play("frames 1", "click on noStyle", "frames 1", "show");
        Assert.Contains("Interstitial ad shown", no);
        Assert.Contains("\nmainMenu ", no);
        Assert.DoesNotContain("\nquitCode ", no);
        Assert.EndsWith("quit\n", Jobs.Play("frames 1", "click on YesStyel", "frames 1", "show"));
    }

    [Fact]
    public void HudCountsAKillOnce()
    {
        string output = Jobs.Play("load 2", "frames 1", "hit movement4-1", "frames 5");
        Assert.Contains("\"Score:0\" scor\n", output);
        // The 12 in "Targets  1/12" matches the nine marines and three tanks that the level-two
        // test must hit to win.
        Assert.EndsWith("\"Score:100\" scor\nBox (x:1680, y:0, width:225, height:135) \"Targets  1/12\" countBGR\n", output);
    }

    [Fact]
    public void MarinePatrolsRunsToItsFiringSpotOnceThePlayerFiresAndDiesWhenHit()
    {
        string output = Jobs.Play("load 2", "frames 10", "show", "fire", "frames 60", "show", "hit movement4-1", "frames 1", "show", "frames 15", "show");
        Assert.Contains("\nmovement4-1 (-48, 0, 36) 180 MFT_Cautious_walkOrFireStright\n", output);
        Assert.Matches(@"\nmovement4-1 \(\S+, 0, \S+\) \S+ MFT_Fire_standing\n(.|\n)*\nmovement4-1 \(\S+, 0, \S+\) \S+ MFT_Daying_on_belt\n", output);
        Assert.Equal(3, Regex.Matches(output, "\nmovement4-1 \\(").Count);
    }

    [Fact]
    public void TankTurnsToThePlayerAndDiesAtItsFourthHit()
    {
        // Three hits land in one frame and the fourth only after a frame passes, so the score read
        // after the first hit must still be 0.
        string output = Jobs.Play("load 2", "fire", "frames 1", "show", "hit tank1-4", "hit tank1-4", "hit tank1-4", "frames 1", "hit tank1-4", "frames 21", "show");
        Assert.Contains("\ntank1-4 (-30, 0, 60) 153.44\n", output);
        Assert.Contains("\"Score:0\" scor\nBox", output.Substring(output.IndexOf("tank1-4 is hit")));
        Assert.Contains("\"Score:100\" scor\n", output);
        Assert.Single(Regex.Matches(output, "\ntank1-4 \\("));
        Assert.Single(Regex.Matches(output, "\nbullet\\(Clone\\) "));
    }

    [Fact]
    public void PlayerLosesHealthToBulletsAndRocketsOnly()
    {
        string output = Jobs.Play("load 2", "frames 1", "collide Player bullet", "show GameMaster", "collide Player enemyrocket", "collide Player cube", "show GameMaster");
        // Width goes from 99.3 after the bullet to 96.4 after the rocket, and the cube collision
        // before the second show leaves it unchanged.
        Assert.Contains("Bullet Hit\nGameMaster.healthR = (x:160, y:0, width:99.3, height:90)\n", output);
        Assert.Contains("Rocket hit\nGameMaster.healthR = (x:160, y:0, width:96.4, height:90)\n", output);
    }

    [Fact]
    public void RotateTurnsTenDegreesASecond()
    {
        Assert.Contains("\nrotate (0, 0, 0) 10\n", Jobs.Play("load 2", "frames 10", "show"));
    }

    [Fact]
    public void SpawnPlacesAMarineAtItsSpot()
    {
        Assert.Contains("\nMarine(Clone) (-20, 0, 20) 0\n", Jobs.Play("load 2", "frames 1", "show"));
    }

    [Fact]
    public void OncollisionDestroysItsObjectOnACubeOnly()
    {
        string output = Jobs.Play("load 2", "collide oncollision sphere", "frames 1", "show", "collide oncollision cube", "frames 1", "show");
        Assert.Single(Regex.Matches(output, "GameDestroyedentered"));
        Assert.Single(Regex.Matches(output, "\noncollision "));
    }

    [Fact]
    public void WinningLevelOneUnlocksLevelTwoAndTheNextLevelMoves()
    {
        List<string> actions = new List<string> { "load 2", "fire", "frames 1" };
        foreach (string target in new[] { "movement4-1", "movement4-2", "movement6-3", "movement4-5", "movement4-6", "movement6-7", "movement4-9", "movement4-10", "movement6-11" })
        {
            actions.Add("hit " + target);
        }
        foreach (string tank in new[] { "tank1-4", "tank1-8", "tank1-12" })
        {
            actions.AddRange(Enumerable.Repeat("hit " + tank, 4));
        }
        actions.AddRange(new[] { "frames 20", "show", "frames 10", "show", "frames 10", "show" });
        string won = Jobs.Play(actions.ToArray());
        // Splitting on the start of each GameMaster show gives the output before the first show in
        // shows[0], followed by one piece per show.
        string[] shows = Regex.Split(won, "\nGameMaster ");
        Assert.DoesNotContain(" Level Completed ", shows[0]);
        Assert.Contains(" Level Completed ", shows[1]);
        // Equal rotate lines ten frames apart mean the level stopped moving once it was won.
        Assert.Equal(Regex.Match(shows[2], "\nrotate .*\n").Value, Regex.Match(shows[3], "\nrotate .*\n").Value);
        // The added actions run after the full replayed win, so the unlock they check comes from
        // that same run.
        actions.AddRange(new[] { "click on nextBGR", "frames 10", "show", "load 1", "frames 1", "click on attackStyle", "frames 1" });
        string output = Jobs.Play(actions.ToArray());
        Assert.Contains("scene 3 Level2\n", output);
        Assert.Contains("\nmovement4-1 (-48, 0, 36.8) 180 ", output);
        Assert.Contains("Alevel2Style", output);
        Assert.DoesNotContain("AlockText1", output);
    }

    [Fact]
    public void UnknownActionsAndNamesAreSaidAndTheGameGoesOn()
    {
        string output = Jobs.Play("dance", "load 9", "hit nobody", "load 1");
        // The run prints its starting scene before reading any action, and bad actions or names
        // are reported without stopping it.
        Assert.Equal("scene 0 MainMenu\nunknown action: dance\nunknown action: load 9\nno object nobody\nscene 1 Selection\n", output);
    }

    // Runs the example on these actions; "click on STYLE" clicks the middle of what the run so far last drew with STYLE.
    private static string Play(params string[] actions)
    {
        // Each click is rewritten in place in the actions array, so later clicks see earlier
        // clicks already turned into coordinates when their prefix is replayed.
        for (int i = 0; i < actions.Length; i++)
        {
            if (actions[i].StartsWith("click on "))
            {
                // RightToLeft picks the last box drawn with that style before this action, since a
                // style can be drawn again in later frames.
                Match m = Regex.Match(Jobs.Run(actions.Take(i)), @"\(x:(\d+), y:(\d+), width:(\d+), height:(\d+)\)[^\n]* " + actions[i].Substring(9) + "\n", RegexOptions.RightToLeft);
                // If the style was never drawn, the groups are empty and int.Parse throws, failing
                // the test at this point.
                int[] r = Enumerable.Range(1, 4).Select(g => int.Parse(m.Groups[g].Value)).ToArray();
                // The click is the box centre with integer halves, for example x:1680, y:0,
                // width:225, height:135 gives "click 1792 67".
                actions[i] = "click " + (r[0] + r[2] / 2) + " " + (r[1] + r[3] / 2);
            }
        }
        // Each click costs one extra run of every action before it, plus this final run.
        return Jobs.Run(actions);
    }

    private static string Run(IEnumerable<string> actions)
    {
        // The example program is started from the test output folder, with its input and output
        // redirected so actions can be fed in and the printed result read back.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "Example.dll") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true };
        using (Process game = Process.Start(start))
        {
            // All actions are written at once, one per line, with a trailing newline so the last
            // action is complete.
            game.StandardInput.Write(string.Join("\n", actions) + "\n");
            // Closing the input signals end of input to the program, which lets its output reach
            // its end so ReadToEnd can return.
            game.StandardInput.Close();
            return game.StandardOutput.ReadToEnd();
        }
    }
}
