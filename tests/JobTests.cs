/*
 * Drives the example program end to end. Each test feeds a script of ';'-separated commands and a
 * starting scene, captures every line Engine.Print writes to the console, and checks that given
 * lines appear, or appear in a given order. Waits are seconds of simulated time at 60 frames a
 * second, so a wait of 1.95 followed by 0.05 checks the state just before a two-second mark and
 * then on it.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of ../shared/scenes.md, run through the example's command reader and the lines that it prints.
public class JobTests
{
    /// <summary>
    /// Console output is redirected because Engine.Print writes with Console.WriteLine. Each ';'
    /// becomes a newline, so every command reaches the reader as its own line. RemoveEmptyEntries
    /// drops the empty string left after the final newline.
    /// </summary>
    static string[] Run(string commands, string scene = "Title")
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Run(new StringReader(commands.Replace(';', '\n')), scene);
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Returns the index of the first exact match, so the result serves both as a presence check
    /// and for comparing the order of two lines. An absent line fails with its text in the message.
    /// </summary>
    static int At(string[] lines, string line)
    {
        int index = Array.IndexOf(lines, line);
        Assert.True(index >= 0, "missing: " + line);
        return index;
    }

    /// <summary>
    /// The waits add up to 1.5 seconds. SavedPos is shown at 1.45 seconds, so its line has to come
    /// before the Main Menu load, and that load keeps only BGM.
    /// </summary>
    [Fact]
    public void TitleStartZoomsFadesAndOpensMainMenuAfterOneAndAHalfSeconds()
    {
        string[] lines = Run("click Start;wait 1;show Main Camera;show Light;wait 0.45;show SavedPos;wait 0.05");

        At(lines, "PressStart.PressStartGone = True");
        At(lines, "Main Camera at (2.61, 1.74, -10.00) size 2.39");
        At(lines, "Light at (0.00, 0.00, 0.00) alpha 0.36 animator disabled speed 0");
        Assert.True(At(lines, "SavedPos at (3.00, 2.00, -10.00)") < At(lines, "scene Main Menu (kept: BGM)"));
    }

    [Fact]
    public void BackgroundMusicSurvivesLoadsAndKeepsOneCopy()
    {
        // Exit and CfmExit reload Title, which brings in a second BGM. Load runs Awake and Start
        // and Frame then handles destroys in the same frame, so the duplicate's removal prints on
        // the line right after the Title load line. It is the only such removal.
        string[] lines = Run("click Start;wait 1.5;click Exit;click CfmExit;wait 2.3;click Start;wait 1.5");

        Assert.Equal(2, lines.Count(l => l == "scene Main Menu (kept: BGM)"));
        Assert.Equal(At(lines, "scene Title (kept: BGM)") + 1, At(lines, "BGM destroyed"));
        Assert.Single(lines, l => l == "BGM destroyed");
    }

    [Fact]
    public void MainMenuOpensWithCurtainWooshAndOneBackground()
    {
        string[] lines = Run("wait 0.45;show Menu;wait 0.05", "Main Menu");

        // The curtain sound plays before the menu is shown at 0.45 seconds, and the woosh plays
        // after it.
        Assert.True(At(lines, "Menu plays curtainOpen") < At(lines, "Menu at (0.00, 0.00, 0.00)"));
        Assert.True(At(lines, "Menu at (0.00, 0.00, 0.00)") < At(lines, "Menu plays woosh1"));
        Assert.Single(lines, l => l.StartsWith("Background ") && l.EndsWith(" active"));
    }

    [Theory]
    [InlineData("Play", "Game Scene 1")]
    [InlineData("Options", "Options")]
    [InlineData("Credits", "Credits")]
    public void MainMenuButtonsCloseCurtainsAndLoadAfterTwoSeconds(string button, string scene)
    {
        // 1.95 seconds in, the curtains are still animating, and the target scene loads only once
        // the last 0.05 seconds complete two seconds.
        string[] lines = Run("click " + button + ";wait 1.95;show Curtains;wait 0.05", "Main Menu");

        At(lines, "Curtains.Curtain_F = True");
        At(lines, "Menu plays curtainClose");
        Assert.True(At(lines, "Curtains at (0.00, 0.00, 0.00) animator enabled speed 1") < At(lines, "scene " + scene));
    }

    [Theory]
    [InlineData("No", "1", "scene Main Menu")]
    [InlineData("Yes", "3", "scene Title")]
    [InlineData("CfmExit", "2.3", "scene Title")]
    public void ExitAsksToConfirmThenReloadsOrEndsAtTitle(string answer, string seconds, string scene)
    {
        string[] lines = Run("click Exit;click " + answer + ";wait " + seconds, "Main Menu");

        At(lines, "Confirm.ConfirmEnter = True");
        At(lines, "Yes.YesEnter = True");
        // The two scene lines are the starting Main Menu load and the one the answer leads to:
        // after one second for No, and by three seconds for Yes and 2.3 for CfmExit.
        Assert.Equal(scene, lines.Last(l => l.StartsWith("scene ")));
        Assert.Equal(2, lines.Count(l => l.StartsWith("scene ")));
    }

    [Fact]
    public void ButtonHoverAnimatesAndPlaysRandomSoundsAndClicksClick()
    {
        string[] lines = Run("hover Options;unhover Options;click Options", "Main Menu");

        Assert.True(At(lines, "Options.OnHover = True") < At(lines, "Options.NoHover = True"));
        // The hover sound is the line printed straight after the OnHover flag, with its clip
        // picked among three.
        Assert.Matches("^HoverSFX plays hover[123]$", lines[At(lines, "Options.OnHover = True") + 1]);
        Assert.Contains(lines, l => l == "ClickSFX plays click1" || l == "ClickSFX plays click2");
    }

    [Fact]
    public void MousyLiftsWhileHoveredAndRestartsOneSecondAfterLeaving()
    {
        // The 0.1-second wait lets Mousy become idle before the mouse enters. The later checks are
        // at 0.95 and 1 second after leaving, when the animator turns back on.
        string[] lines = Run("wait 0.1;enter Mousy;wait 1;show Mousy;exit Mousy;wait 0.95;show Mousy;wait 0.05;show Mousy", "Main Menu");

        At(lines, "log asd");
        At(lines, "Mousy at (0.00, 17.38, 0.00) animator disabled speed 0");
        At(lines, "Mousy at (0.00, 2.52, 0.00) animator disabled speed 0");
        At(lines, "Mousy at (0.00, 2.27, 0.00) animator enabled speed 1");
    }

    [Fact]
    public void MousyIgnoresTheMouseUntilItIsIdle()
    {
        // Without that first wait Mousy is not yet idle, so entering neither logs nor stops its
        // animator.
        string[] lines = Run("enter Mousy;wait 0.5;show Mousy", "Main Menu");

        At(lines, "Mousy at (0.00, 0.00, 0.00) animator enabled speed 1");
        Assert.DoesNotContain("log asd", lines);
    }

    [Fact]
    public void DifficultyShowsTheChoiceAndBringsInItsAnimal()
    {
        string[] lines = Run("wait 0.1;click Hard;wait 0.1", "Game Scene 1");

        Assert.True(At(lines, "Meerkat.MeerkatEnter = True") < At(lines, "Meerkat.MeerkatEnter = False"));
        At(lines, "Easy inactive");
        At(lines, "EasyOff active");
        At(lines, "Hard active");
        At(lines, "HardOff inactive");
        At(lines, "Lion.LionEnter = True");
    }

    [Fact]
    public void OptionsSliderShowsPercentAndMovesArtworkWithOffsetWhenClose()
    {
        // 80 moves the artwork to x 40, half the value. SFX at 75 lands at 42.5, five above half,
        // because it is close to BGM at 80.
        string[] lines = Run("drag BGMSlider 80;wait 0.1;show BGMArt;drag SFXSlider 75;wait 0.1;show SFXArt", "Options");

        At(lines, "BGMValue text 80%");
        At(lines, "BGMArt at (40.00, 1.00, 0.00)");
        At(lines, "SFXValue text 75%");
        At(lines, "SFXArt at (42.50, -1.00, 0.00)");
    }

    [Fact]
    public void SliderArtOffsetShiftsDownWhenLoweredAndNotWhenFarApart()
    {
        // Lowering from 55 to 45 gives 17.5, five below half. At 90 the artwork sits at 45,
        // exactly half, with no offset.
        string[] lines = Run("drag BGMSlider 55;wait 0.5;drag BGMSlider 45;wait 0.1;show BGMArt;drag BGMSlider 90;wait 0.1;show BGMArt", "Options");

        At(lines, "BGMArt at (17.50, 1.00, 0.00)");
        At(lines, "BGMArt at (45.00, 1.00, 0.00)");
    }

    [Theory]
    [InlineData("Options", "scene Main Menu")]
    [InlineData("Options 1", "scene Game Scene 1")]
    public void OptionsBackReturnsWhereItCameFrom(string scene, string back)
    {
        // The scene that opened Options decides where Back leads. A value of 20 puts the artwork
        // at x 10.
        string[] lines = Run("drag SFXSlider 20;wait 0.1;show SFXArt;click Back;wait 2", scene);

        At(lines, "Back.BackEnter = True");
        At(lines, "SFXArt at (10.00, -1.00, 0.00)");
        Assert.True(At(lines, "Options plays curtainClose") < At(lines, back));
    }

    [Fact]
    public void CreditsFadeAtTwentyEightAndReturnAtThirtyOrOneSecondAfterClick()
    {
        // 27.95 plus 2 is 29.95 seconds, which is past the fade but short of the return to Main
        // Menu.
        string[] lines = Run("wait 27.95;show Fade;wait 2", "Credits");

        Assert.True(At(lines, "Fade at (0.00, 0.00, 0.00) animator enabled speed 1") < At(lines, "Fade.FadeIn = True"));
        Assert.DoesNotContain("scene Main Menu", lines);

        // A click makes the fade start at once, and the menu follows one second later.
        lines = Run("click Back;wait 1", "Credits");

        Assert.True(At(lines, "Fade.FadeIn = True") < At(lines, "scene Main Menu"));
    }

    [Fact]
    public void EscapeBringsInPauseButtonsAndResumeSendsThemOut()
    {
        string[] lines = Run("key Escape;wait 1.1;show Main Camera;show Pause Camera;click Resume;wait 1.1;show Main Camera;show Pause Camera", "Game Scene 1");

        At(lines, "Resume.ResumeEnter = True");
        At(lines, "Options.OptionsEnter = True");
        At(lines, "Pause plays wooshDown");
        Assert.True(At(lines, "Main Camera at (0.00, 10.00, -10.00) size 5.00") < At(lines, "Resume.ResumeExit = True"));
        At(lines, "Pause Camera at (0.00, 0.00, -10.00) size 5.00");
        At(lines, "Pause plays wooshUp");
        At(lines, "Menu.MenuExit = False");
        // The final show runs after Resume, so the pause camera has moved back up to y 10.
        Assert.Equal("Pause Camera at (0.00, 10.00, -10.00) size 5.00", lines.Last());
    }

    [Fact]
    public void PauseMenuConfirmsReturnToMenuAndOpensOptions()
    {
        // No closes the confirmation and brings the pause menu back in. Yes then fades out and
        // loads Main Menu within two seconds.
        string[] lines = Run("key Escape;click Menu;wait 0.5;click No;click Yes;wait 2", "Game Scene 1");

        At(lines, "CfmMenu.CfmMenuEnter = True");
        Assert.True(At(lines, "Pause plays wooshIn") < At(lines, "CfmMenu.CfmMenuEnter = False"));
        Assert.True(At(lines, "CfmMenu.CfmMenuEnter = False") < Array.LastIndexOf(lines, "Menu.MenuEnter = True"));
        Assert.True(At(lines, "Fade.Fade = True") < At(lines, "scene Main Menu"));

        lines = Run("click Options;wait 2", "Game Scene 1");

        Assert.True(At(lines, "Fade.Fade = True") < At(lines, "scene Options 1"));
    }

    [Fact]
    public void WrongLinesPrintAnErrorAndTheRunGoesOn()
    {
        // The script has six malformed or unknown commands, and each one prints an error without
        // stopping the run. The valid click at the end still produces the last line.
        string[] lines = Run("fly;click Nowhere;show Nobody;wait;drag BGMSlider;key Tab;click Start");

        Assert.Equal(6, lines.Count(l => l.StartsWith("error: ")));
        Assert.Equal("PressStart.PressStartGone = True", lines.Last());
        // An unknown starting scene prints only Load's error line, and nothing more.
        Assert.Equal(new[] { "error: no scene Nowhere" }, Run("", "Nowhere"));
    }
}
