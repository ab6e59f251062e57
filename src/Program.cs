/*
 * Runs the game as a text loop: Load builds one scene's objects and sends them Awake then Start,
 * and Frame turns each input line into held keys plus an optional command, sends Update to every
 * object, then performs any scene load requested meanwhile and returns a status line. Load sets
 * the static fields that Frame reads, so it must run first.
 */
using System;
using System.Linq;
using HeathenEngineering.UX.Samples;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static LevelMenu menu;
    static ToggleSetAnimatorBoolean toggle;
    static WinCondition win;
    static Rigidbody2D player;

    static Program() => SceneManager.sceneNames = ["Level Select", "Level 1", "Level 2"];

    public static void Main()
    {
        Load(0);
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Frame(line));
    }

    public static void Load(int buildIndex)
    {
        // Clears the pending load, or Frame would reload this scene on every following frame.
        SceneManager.loading = null;
        // A fresh scene drops the old objects; it must exist before any GameObject is built, since
        // the constructor adds itself to it.
        SceneManager.active = new(buildIndex);
        if (buildIndex == 0)
        {
            menu = new GameObject("LevelMenu").AddComponent<LevelMenu>();
            menu.buttons = new[] { 1, 2 }.Select(level => new GameObject("Level " + level).AddComponent<Button>()).ToArray();
            toggle = new GameObject("Toggle").AddComponent<ToggleSetAnimatorBoolean>();
            toggle.animator = toggle.gameObject.AddComponent<Animator>();
            toggle.booleanName = "isOn";
        }
        else
        {
            var movement = new GameObject("Player").AddComponent<PlayerMovement>();
            movement.speed = 10;
            movement.currentLevel = buildIndex;
            player = movement.gameObject.AddComponent<Rigidbody2D>();
            movement.gameObject.AddComponent<Collider2D>();
            // Level n gets n goal and box pairs, e.g. Level 2 has Goal1, Goal2, Box1 and Box2.
            for (int i = 1; i <= buildIndex; i++)
            {
                var goal = new GameObject("Goal" + i).AddComponent<GoalBehaviour>();
                foreach (var sound in new[] { "BoxEnter", "BoxExit" })
                    new GameObject(sound) { transform = { parent = goal.transform } }.AddComponent<AudioSource>();
                new GameObject("Box" + i) { tag = "Box" }.AddComponent<Collider2D>();
            }
            win = new GameObject("WinCondition").AddComponent<WinCondition>();
            win.winGameUI = new GameObject("WinUI") { activeSelf = false };
            win.pauseUI = new GameObject("PauseUI") { activeSelf = false };
        }
        // Every object gets Awake before any gets Start.
        foreach (var message in new[] { "Awake", "Start" })
            SceneManager.active.objects.ForEach(o => o.SendMessage(message));
    }

    public static string Frame(string line)
    {
        var words = line.Split(' ');
        var objects = SceneManager.active.objects;
        // Called on every frame, even for an empty line, so a key counts as pressed only on the
        // first of consecutive lines that hold it.
        Input.Hold(words);
        if (words[0] is "enter" or "exit")
            objects.Find(o => o.name == words[1]).SendMessage("OnTrigger" + (words[0] == "enter" ? "Enter" : "Exit") + "2D", objects.Find(o => o.name == words[2]).transform.GetComponent<Collider2D>());
        if (words[0] == "click" && menu.buttons[int.Parse(words[1]) - 1].interactable)
            menu.openLevel(int.Parse(words[1]));
        if (words[0] == "toggle")
            toggle.SetBoolean(words[1] == "true");
        if (words[0] == "quit")
            menu.QuitGame();
        objects.ForEach(o => o.SendMessage("Update"));
        // The load runs after Update, so the returned line already describes the new scene.
        if (SceneManager.loading is int next)
            Load(next);
        return SceneManager.sceneNames[SceneManager.active.buildIndex] + (SceneManager.active.buildIndex == 0
            ? $": {string.Join(" ", menu.buttons.Select(button => button.interactable ? "open" : "locked"))}, isOn {toggle.animator.GetBool("isOn")}"
            : $": {player.velocity}" + (win.pauseUI.activeSelf ? ", paused" : "") + (win.winGameUI.activeSelf ? ", won" : ""));
    }
}
