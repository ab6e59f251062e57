/*
 * xUnit tests that each clear PlayerPrefs, load a scene, run an empty frame and then each given
 * line, and check the final status line, the stored unlocked level or later frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(int buildIndex, params string[] lines)
    {
        PlayerPrefs.DeleteAll();
        Program.Load(buildIndex);
        // Aggregate keeps only the last frame's output; with no lines it returns the empty
        // frame's.
        return lines.Aggregate(Program.Frame(""), (_, line) => Program.Frame(line));
    }

    [Fact]
    public void MovingAndRetry()
    {
        Assert.Equal("Level 1: (0.14, 0.14)", Play(1, "RightArrow UpArrow", ""));
        Assert.Equal("Level 1: (0.00, 0.00)", Program.Frame("R"));
    }

    [Fact]
    public void GoalsAndWin()
    {
        Assert.Equal("Level 2: (0.00, 0.00)", Play(2, "enter Goal1 Box1", "exit Goal1 Box1", "enter Goal1 Player", "enter Goal2 Box2"));
        Assert.Equal("Level 2: (0.00, 0.00), won", Program.Frame("enter Goal1 Box1"));
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
        Assert.Equal("Level 2: (0.00, 0.00), won", Program.Frame("P"));
    }

    [Fact]
    public void PauseAndUnpause()
    {
        Assert.Equal("Level 1: (0.00, 0.00), paused", Play(1, "P", "RightArrow"));
        Program.Frame("P");
        Assert.Equal("Level 1: (0.20, 0.00)", Program.Frame("RightArrow"));
    }

    [Fact]
    public void MenuAndToggle()
    {
        // click 2 hits a locked button, so the scene stays Level Select.
        Assert.Equal("Level Select: open locked, isOn True", Play(0, "toggle true", "click 2"));
        Program.Frame("click 1");
        Program.Frame("enter Goal1 Box1");
        // Reloading the menu after the level 1 win shows level 2 open.
        Program.Load(0);
        Assert.Equal("Level Select: open open, isOn False", Program.Frame("toggle false"));
    }
}
