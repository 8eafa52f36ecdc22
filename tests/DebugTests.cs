/*
 * Tests for MafiaDebug.Debug, whose output goes through the UnityEngine calls to standard output,
 * so each test captures the console and checks the printed lines. Debug keeps its on/off switch
 * and category list in static state, so the constructor resets both before every test. The tests
 * check the line format, category filtering, the Enable switch, warnings and errors that print
 * regardless, and pass-through of DrawLine and Break.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Debug = MafiaDebug.Debug;

public class DebugTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this reset runs before each one: logging on, no
    /// categories.
    /// </summary>
    public DebugTests()
    {
        Debug.Enable(true);
        Debug.RemoveAllLogCategory();
    }

    /// <summary>
    /// Sends Console output to a StringWriter, then splits it on '\n' with RemoveEmptyEntries so
    /// the final newline leaves no empty entry.
    /// </summary>
    static string[] Run(Action action)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void PlainLogIsTheTimeTwoSpacesThenTheMessage()
    {
        // Matches the float time (digits, points, exponent), two spaces, then the message.
        Assert.Matches(@"^\d[\d.E-]*  hi$", Assert.Single(Run(() => Debug.Log("hi"))));
    }

    [Fact]
    public void CategoryLogBeginsWithItsRegisteredCategory()
    {
        Debug.AddLogCategory("AI");
        // "UI" is not registered, so only the AI line prints.
        Assert.Matches("^AI .+  hi$", Assert.Single(Run(() => { Debug.Log("AI", "hi"); Debug.Log("UI", "no"); })));
    }

    [Fact]
    public void CategoryFilterRules()
    {
        Assert.Single(Run(() => Debug.Log("UI", "none registered: all pass")));
        Debug.AddLogCategory("AI");
        Debug.AddLogCategory("AI");
        // Reads the private static list by reflection to show that adding "AI" twice stores it
        // once.
        var field = typeof(Debug).GetField("logCategories", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.Single((List<string>)field.GetValue(null));
        // Once a category exists, "ai" is dropped because matching is case-sensitive, and an
        // uncategorised Log is dropped too.
        Assert.Empty(Run(() => { Debug.Log("ai", "case-sensitive"); Debug.Log("plain"); }));
        Debug.RemoveAllLogCategory();
        // With the list cleared, the filter is off again and both calls print.
        Assert.Equal(2, Run(() => { Debug.Log("UI", "passes again"); Debug.Log("plain"); }).Length);
    }

    [Fact]
    public void EnableFalseSilencesBothLogForms()
    {
        Debug.Enable(false);
        Assert.Empty(Run(() => { Debug.Log("plain"); Debug.Log("AI", "hi"); }));
        Debug.Enable(true);
        Assert.Equal(2, Run(() => { Debug.Log("plain"); Debug.Log("AI", "hi"); }).Length);
    }

    [Fact]
    public void WarningsAndErrorsAlwaysPrint()
    {
        Debug.AddLogCategory("AI");
        Debug.Enable(false);
        // Logging is off and a category is set, yet all three still print.
        var lines = Run(() => { Debug.LogWarning("w"); Debug.LogError("e"); Debug.LogErrorFormat("{0}+{1}", 1, 2); });
        Assert.Matches("^Warning: .+  w$", lines[0]);
        Assert.Matches("^Error: .+  e$", lines[1]);
        Assert.Matches(@"^Error: .+  1\+2$", lines[2]);
    }

    [Fact]
    public void DrawLineReachesTheEngine()
    {
        var lines = Run(() =>
        {
            Debug.DrawLine(new Vector3(0, 0, 0), new Vector3(1, 2, 3));
            Debug.DrawLine(new Vector3(0, 0, 0), new Vector3(1, 2, 3), new Color(1, 0, 0, 1));
        });
        Assert.EndsWith("(1, 2, 3)", lines[0]);
        Assert.EndsWith("RGBA(1, 0, 0, 1)", lines[1]);
    }

    [Fact]
    public void BreakPausesPlay()
    {
        Assert.Contains("paused", Assert.Single(Run(Debug.Break)));
    }
}
