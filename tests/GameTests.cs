/*
 * Plays the game as a player would and checks the results, one xUnit fact per behaviour. The facts
 * check scene numbers, static game state, saved preferences, drawn GUI lines and console output.
 * The constructor resets the preferences, the static MasterPiece flags, the screen size and the
 * time scale before Commands.Start, so every fact starts with no saved progress. Facts send
 * Commands text lines such as "frames N", "key", "click", "call" and "shoot" through Run, read
 * state through Find, Named and Drawn, and capture console text with Output. Two facts start the
 * program as a separate dotnet process, to check what lasts between runs and what the system
 * language changes. Parallel tests are turned off for the assembly because all the facts share
 * this static state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/jobs.md (numbered as there), then the rules the jobs rest on. Each test
// starts the example as a player would and plays the scenes it builds, frame by frame.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new GameTests for each fact, so this reset runs before every one. Preferences
    /// are cleared before Commands.Start so that the first scene sees a first run, which the locked
    /// levels in Job01 depend on.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        MasterPiece.showChoice = MasterPiece.showWin = MasterPiece.showMaxLevel = MasterPiece.showLost = false;
        Screen.width = 1024;
        Screen.height = 768;
        Time.timeScale = 1f;
        Commands.Start();
    }

    static void Run(params string[] lines)
    {
        // Each line goes to Commands.Run in the order given. These are the same text lines that
        // RunExample writes to a separate process's input.
        foreach (string line in lines) Commands.Run(line);
    }

    static void Load(int scene)
    {
        // Advances one frame after loading, and the facts read a level's counts only after that
        // frame. Job20 calls EngineHost.Load alone and sees no banner until a frame runs.
        EngineHost.Load(scene);
        Run("frames 1");
    }

    static string Output(Action act)
    {
        // Console.Out is swapped only while act runs and is restored in finally. A failing
        // assertion or exception inside act therefore leaves later output uncaptured, and the
        // whole captured text is returned for Contains checks.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { act(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static GameObject[] Named(string prefix) =>
        ((GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject))).Where(o => o.name.StartsWith(prefix)).ToArray();

    /// <summary>
    /// Joins the drawn lines with newlines, so one Contains can check a run of consecutive lines,
    /// as Job12 does with its HUD.
    /// </summary>
    static string Drawn => string.Join("\n", EngineHost.Drawn);

    /// <summary>
    /// Throws if no active object has that name or if it has no Text.
    /// </summary>
    static string Text(string name) => Find(name).GetComponent<Text>().text;

    // Degrees turned about the vertical axis between two directions.
    static float Turned(Vector3 from, Vector3 to)
    {
        // The parameters are struct copies, so zeroing y here leaves the callers' vectors
        // unchanged and keeps only the horizontal turn. For example, from (1,5,0) to (0,-2,1) the
        // dot product of the flattened vectors is 0, giving 90.
        from.y = to.y = 0;
        // The dot product is clamped to [-1, 1] because rounding can push it just past 1, and
        // Math.Acos then returns NaN. The result is in degrees from 0 to 180 with no sign, so it
        // does not tell a left turn from a right one.
        return (float)(Math.Acos(Math.Clamp(Vector3.Dot(from.normalized, to.normalized), -1f, 1f)) * 180 / Math.PI);
    }

    // The message shows, blinks off and on, and the menu returns.
    static void AssertBlinksBackToTheMenu(string message, int blinkFrames, int menuFrames)
    {
        // The message must be drawn at first, gone after blinkFrames more frames and back after
        // another blinkFrames. Scene 0 must then be loaded after menuFrames. Callers pass 25 and
        // 100 for the max-level text and 17 and 183 for the training loss.
        Assert.Contains(message, Drawn);
        Run("frames " + blinkFrames);
        Assert.DoesNotContain(message, Drawn);
        Run("frames " + blinkFrames);
        Assert.Contains(message, Drawn);
        Run("frames " + menuFrames);
        Assert.Equal(0, Application.loadedLevel);
    }

    // Runs the example as its own process in dir, as a player starts it.
    static string RunExample(string dir, string input, string language = "C.UTF-8")
    {
        // Starts dotnet on the assembly that holds Commands, with dir as the working directory.
        // PlayerPrefs.txt is written in the working directory (see Job05), so a fresh temporary
        // directory gives a first run and reusing one keeps its progress.
        var start = new ProcessStartInfo("dotnet", typeof(Commands).Assembly.Location)
        {
            WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8
        };
        // LANG picks the language. LC_ALL is removed because, when set, it takes precedence over
        // LANG in the locale settings, and an inherited value would hide the French locale that
        // Job10 asks for.
        start.Environment["LANG"] = language;
        start.Environment.Remove("LC_ALL");
        using Process example = Process.Start(start);
        // All input is written and stdin is closed before reading, so the program reaches end of
        // input after the last line. Output is read to the end before WaitForExit, so a full pipe
        // cannot stall the child.
        example.StandardInput.Write(input);
        example.StandardInput.Close();
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        return output;
    }

    [Fact]
    public void Job01_MainMenuShowsItsStringsAndLocksEveryLevelOnAFirstRun()
    {
        // These are the English strings on a first run; Job10 checks the French ones in a separate
        // process.
        Assert.Equal(LanguageMatters.Menu_help, Text("Directions"));
        Assert.Equal("Start", Text("BtnLabelNewGame"));
        Assert.Equal("Exit", Text("BtnLabelQuit"));
        Assert.Equal("Training", Text("BtnLabelTraining"));
        Assert.Equal("share with friends", Text("BtnLabelShareWithFriends"));
        Assert.Equal("Menu", Text("BtnLabelBack"));
        Assert.Equal("Menu", Text("TitleMenuGame"));
        Assert.Equal("Level", Text("TitleLabel"));
        // Levels 2 to 5 must each be locked: the button is not interactable, the padlock object
        // exists and no level label is active.
        for (int n = 2; n <= 5; n++)
        {
            Assert.False(Find("Level" + n).GetComponent<Button>().interactable);
            Assert.NotNull(Find("PadLockLevel" + n));
            Assert.Null(Find("LabelLevel" + n));
        }
    }

    [Fact]
    public void Job02_OpenLevelLoadsTheNextSceneAndRecordsProgress()
    {
        // OpenLevel adds one to its argument: 3 loads scene 4 and records 4 as both the last and
        // the highest level, and the scene changes on the next frame.
        Run("call BtnNewGame LevelManager.OpenLevel 3", "frames 1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(4, UserData.LastLevelPlayed);
        Assert.Equal(4, UserData.HighestLevelPlayed);

        Load(0);
        // OpenLevel 0 loads training, scene 1, but leaves LastLevelPlayed at 4, so training does
        // not count as progress.
        Run("call BtnTraining LevelManager.OpenLevel 0", "frames 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(4, UserData.LastLevelPlayed);
    }

    [Fact]
    public void Job03_ApplicationManagerLoadsALevelByNumber()
    {
        // Unlike OpenLevel, this number is the scene itself, with no offset: 3 loads scene 3.
        Run("call BtnQuit ApplicationManager.LoadLevel 3", "frames 1");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Job04_SharingInitsLogsInAndPostsTheStoreLink()
    {
        // Sharing prints each step of the Facebook flow to the console. FB's Feed answers with the
        // link it was given, so the store link shows up in the output.
        string output = Output(() => Run("call BtnShareWithFriends LevelManager.ShareWithFriendsOnFacebook"));
        Assert.Contains("FB.Init completed", output);
        Assert.Contains("Login was successful!", output);
        Assert.Contains("feed posted: https://play.google.com/store/apps/details?id=", output);

        // The feed dialog address form-encodes each field: ':' '/' '?' '=' '&' become %3A %2F %3F
        // %3D %26, and the space in the name becomes '+'.
        output = Output(() => MasterPiece.ShareToFacebook("http://a.b/?x=1&y", "Sheep & wolves", "", "", "", ""));
        Assert.Contains("dialog/feed?app_id=", output);
        Assert.Contains("&link=http%3A%2F%2Fa.b%2F%3Fx%3D1%26y&name=Sheep+%26+wolves&", output);
    }

    [Fact]
    public void Job05_QuitStoresTheScoreSavesAndEnds()
    {
        // Quit copies the score into Score, raises HighScore when it is beaten (500 over 100),
        // writes PlayerPrefs.txt and asks the host to quit. The file is deleted first, so its
        // contents must come from this save.
        Load(2);
        MasterPiece.score = 500;
        UserData.HighScore = 100;
        File.Delete("PlayerPrefs.txt");
        MasterPiece.Quit();
        Assert.Equal(500, UserData.Score);
        Assert.Equal(500, UserData.HighScore);
        Assert.Contains("HighScore=500", File.ReadAllText("PlayerPrefs.txt"));
        Assert.True(EngineHost.QuitRequested);

        Commands.Start();
        // Exit on the menu shows an interstitial and quits 50 frames later: not after 49, but
        // after the 50th.
        Assert.Contains("interstitial shown", Output(() => Run("click Exit")));
        Run("frames 49");
        Assert.False(EngineHost.QuitRequested);
        Run("frames 1");
        Assert.True(EngineHost.QuitRequested);

        Commands.Start();
        // Escape on the menu quits at once.
        Run("key Escape");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void Job06_EscapeInALevelClearsTheFlagsAndReturnsToTheMenu()
    {
        // Escape in a level returns to the menu and clears all four result flags.
        Load(3);
        MasterPiece.showChoice = MasterPiece.showWin = MasterPiece.showMaxLevel = MasterPiece.showLost = true;
        Run("key Escape");
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(MasterPiece.showChoice || MasterPiece.showWin || MasterPiece.showMaxLevel || MasterPiece.showLost);
        // OpenLevel 4 from Level4, a button that is locked on a first run (Job01), leaves the menu
        // loaded.
        Run("call Level4 LevelManager.OpenLevel 4", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Job07_IntroShowsTheHelpAndStartsTheFirstLevel()
    {
        // The intro draws the help text and a Start label. Start loads scene 2, which the HUD
        // calls Level 1, since scene 3 shows "Level 2" in Job12.
        Assert.Contains(LanguageMatters.Menu_help, Drawn);
        Assert.Contains(">Start<", Drawn);
        Run("click Start");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void Job08_ReplayResetsBulletsAndScoreAndReloadsTheLastLevel()
    {
        // Past the last scene nothing loads, so no level's start replaces the bullets and score.
        MasterPiece.LastLevelLoaded = 7;
        // Replay sets 15 bullets and a score of 0 whatever the score was before.
        MasterPiece.score = 99;
        Run("click Replay");
        Assert.Equal(15, MasterPiece.numberOfBullets);
        Assert.Equal(0, MasterPiece.score);
        // Replay loads LastLevelLoaded itself, with no offset, unlike OpenLevel.
        MasterPiece.LastLevelLoaded = 3;
        Run("click Replay");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Job09_ProgressLastsToTheNextRun()
    {
        // Both runs share one temporary directory, so the second run sees what the first saved.
        // The first Escape leaves scene 4 for the menu and the second quits, which saves and
        // prints "Application quit". Highest scene 4 unlocks the Level2 and Level3 buttons but not
        // Level4.
        string dir = Directory.CreateTempSubdirectory().FullName;
        string first = RunExample(dir, "call BtnNewGame LevelManager.OpenLevel 3\nframes 1\nkey Escape\nkey Escape\n");
        Assert.Contains("Application quit", first);
        string next = RunExample(dir, "show\n");
        Assert.Contains("button Level2: interactable", next);
        Assert.Contains("button Level3: interactable", next);
        Assert.Contains("button Level4: locked", next);
    }

    [Fact]
    public void Job10_AFrenchSystemShowsTheFrenchStrings()
    {
        // A fresh directory and LANG fr_FR.UTF-8 give a first run in French, and the "show" line
        // prints each text and button.
        string output = RunExample(Directory.CreateTempSubdirectory().FullName, "show\n", "fr_FR.UTF-8");
        Assert.Contains("text BtnLabelNewGame: Démarrer", output);
        Assert.Contains("text BtnLabelQuit: Quitter", output);
        Assert.Contains("text TitleLabel: Niveau", output);
    }

    [Fact]
    public void Job11_ALevelSetsItsWolvesSheepAndBullets()
    {
        // Scene 3 starts with 6 wolves, 35 bullets and a score of 0. Its sheep count may vary
        // between 6 and 19, but it must equal the number of sheep objects actually present.
        Load(3);
        Assert.Equal(6, MasterPiece.numberOfEnnemies);
        Assert.Equal(35, MasterPiece.numberOfBullets);
        Assert.Equal(0, MasterPiece.score);
        Assert.Equal(Named("SHEEP").Length, MasterPiece.numberOfSheeps);
        Assert.InRange(MasterPiece.numberOfSheeps, 6, 19);

        // Scene 6 sets 12 wolves and exactly 20 sheep.
        Load(6);
        Assert.Equal(12, MasterPiece.numberOfEnnemies);
        Assert.Equal(20, MasterPiece.numberOfSheeps);
    }

    [Fact]
    public void Job12_TheHudShowsTheLevelButtonsAndCounts()
    {
        // The drawn lines come in this order: the fire and binocular entries, then each count
        // after its bracketed icon. The HUD therefore shows 35 bullets, the live sheep count and 6
        // wolves.
        Load(3);
        Assert.Contains("Level 2", Drawn);
        Assert.Contains("[btnFireTexture]\n[btnBinocularsTexture]\n[iconnumberOfBulletsLeft]\n35\n[iconnumberOfSheepsAlive]\n"
            + MasterPiece.numberOfSheeps + "\n[iconnumberOfWolvesAlive]\n6", Drawn);
    }

    [Fact]
    public void Job13_WolvesSpawnRunAtSheepAndKillThem()
    {
        // The scene's wolf moves at speed 5. After 151 frames exactly one copy has spawned, at
        // height 1 with z between 69 and 131, and aimed at MasterPiece.lastKnownGoodSheep.
        Load(2);
        Assert.Equal(5, Find("STANDARD_WOLF").GetComponent<BELNOZOTarget>().curSpeed);
        Run("frames 151");
        GameObject copy = Named("STANDARD_WOLF(Clone)").Single();
        Assert.Equal(1f, copy.transform.position.y, 3);
        Assert.InRange(copy.transform.position.z, 69f, 131f);
        Assert.Same(MasterPiece.lastKnownGoodSheep.transform, copy.GetComponent<BELNOZOTarget>().playerTransform);

        // With a wolf 5 units behind it and facing +z, the sheep runs within two frames. At 1.5
        // units, one frame kills the sheep, costs 60 points and one sheep, and leaves no wolf
        // aimed at the dead one.
        GameObject sheep = Named("SHEEP")[0];
        copy.transform.position = sheep.transform.position - Vector3.forward * 5;
        copy.transform.rotation = Quaternion.identity;
        Run("frames 2");
        Assert.Equal("run", sheep.animation.playing);

        int score = MasterPiece.score, sheepLeft = MasterPiece.numberOfSheeps;
        copy.transform.position = sheep.transform.position + Vector3.forward * 1.5f;
        Run("frames 1");
        Assert.True(sheep.GetComponent<BELNOZOSheepState>().IsItDead());
        Assert.Equal(score - 60, MasterPiece.score);
        Assert.Equal(sheepLeft - 1, MasterPiece.numberOfSheeps);
        Assert.All(Named("STANDARD_WOLF"), w => Assert.NotSame(sheep.transform, w.GetComponent<BELNOZOTarget>().playerTransform));

        // With two sheep left, re-aiming picks either of them.
        foreach (GameObject other in Named("SHEEP").Skip(3)) other.SetActive(false);
        // Only the first three sheep stay active, and one of them is dead. Ten rounds of re-aiming
        // must between them use exactly two distinct targets, the two live sheep.
        var aims = new System.Collections.Generic.HashSet<Transform>();
        for (int i = 0; i < 10; i++)
        {
            MasterPiece.ReassignSheepsToWolves();
            aims.UnionWith(Named("STANDARD_WOLF").Select(w => w.GetComponent<BELNOZOTarget>().playerTransform));
        }
        Assert.Equal(2, aims.Count);
    }

    [Fact]
    public void Job14_AShotWolfScoresOnceHowlsStopsAndLosesItsCollider()
    {
        Load(2);
        // After 101 frames a shot at the wolf scores 120, leaves two enemies, puts the wolf in
        // BeingHit and plays its howl.
        Run("frames 101", "shoot STANDARD_WOLF");
        GameObject wolf = Find("STANDARD_WOLF");
        Assert.Equal(120, MasterPiece.score);
        Assert.Equal(2, MasterPiece.numberOfEnnemies);
        Assert.Equal(BELNOZOWolfState.wolfstateenum.BeingHit, wolf.GetComponent<BELNOZOWolfState>().state);
        Assert.Equal("howl", wolf.audio.playing.name);
        Vector3 position = wolf.transform.position;

        // The hit wolf stays put for 101 frames, and a second shot adds no score and leaves the
        // count unchanged. Its collider is switched off only after 50 more frames.
        Run("frames 101");
        Assert.Equal(position, wolf.transform.position);
        Run("shoot STANDARD_WOLF");
        Assert.Equal(120, MasterPiece.score);
        Assert.Equal(2, MasterPiece.numberOfEnnemies);
        Assert.True(wolf.collider.enabled);
        Run("frames 50");
        Assert.False(wolf.collider.enabled);
    }

    [Fact]
    public void Job15_AShotSheepDiesAndCostsSixty()
    {
        Load(2);
        GameObject sheep = Named("SHEEP")[0];
        int sheepLeft = MasterPiece.numberOfSheeps;
        // Shooting the first sheep in scene 2 plays its death animation and takes the score from 0
        // to -60, so the score can go below zero.
        Run("frames 101", "shoot " + sheep.name);
        Assert.True(sheep.GetComponent<BELNOZOSheepState>().IsItDead());
        Assert.Equal("death", sheep.animation.playing);
        Assert.Equal(-60, MasterPiece.score);
        Assert.Equal(sheepLeft - 1, MasterPiece.numberOfSheeps);
    }

    [Fact]
    public void Job16_ShotsPauseTwoSecondsTheLastBulletLosesAndZoomPausesOneSecond()
    {
        Load(2);
        Run("frames 101");
        // decreaseBullets returns true when a shot may go ahead. With 2 bullets the first shot is
        // allowed and spends one, and a second shot within the pause is refused without spending a
        // bullet.
        MasterPiece.numberOfBullets = 2;
        Assert.True(MasterPiece.decreaseBullets());
        Assert.False(MasterPiece.decreaseBullets());
        Assert.Equal(1, MasterPiece.numberOfBullets);
        // After the pause the last bullet is spent, but the call returns false and raises
        // showChoice, the loss.
        Run("frames 101");
        Assert.False(MasterPiece.decreaseBullets());
        Assert.Equal(0, MasterPiece.numberOfBullets);
        Assert.True(MasterPiece.showChoice);

        // canZoom allows once, refuses straight after, and allows again 51 frames later.
        Run("frames 51");
        Assert.True(MasterPiece.canZoom());
        Assert.False(MasterPiece.canZoom());
        Run("frames 51");
        Assert.True(MasterPiece.canZoom());
    }

    [Fact]
    public void Job17_TheLastWolfHitWinsTheLevelOrBlinksTheMaxLevelText()
    {
        // In scene 5 with one enemy left, the winning hit draws the transition text and shows an
        // interstitial. Scene 6 loads after 100 frames but not after 99.
        Load(5);
        Run("frames 101");
        MasterPiece.numberOfEnnemies = 1;
        string output = Output(() => Run("shoot STANDARD_WOLF", "frames 1"));
        Assert.Contains(LanguageMatters.Level_transition_text, Drawn);
        Assert.Contains("interstitial shown", output);
        Run("frames 99");
        Assert.Equal(5, Application.loadedLevel);
        Run("frames 1");
        Assert.Equal(6, Application.loadedLevel);

        // Scene 6 is the last scene (7 loads nothing, as Job08 notes), so winning there blinks the
        // max-level text and returns to the menu instead.
        Run("frames 101");
        MasterPiece.numberOfEnnemies = 1;
        Run("shoot STANDARD_WOLF", "frames 1");
        AssertBlinksBackToTheMenu(LanguageMatters.Youreachthemaxlevel, 25, 100);
    }

    [Fact]
    public void Job18_WithNoSheepTwoWolvesRunAtThePlayerAndTheLossBlinksBackToTheMenu()
    {
        // After 310 frames scene 2 has three wolves. With every sheep deactivated, re-aiming sends
        // two wolves at the Player at speed 11 and leaves the third idle and howling.
        Load(2);
        Run("frames 310");
        GameObject[] wolves = Named("STANDARD_WOLF");
        Assert.Equal(3, wolves.Length);
        foreach (GameObject sheep in Named("SHEEP")) sheep.SetActive(false);
        MasterPiece.ReassignSheepsToWolves();

        GameObject[] runners = wolves.Where(w => w.GetComponent<BELNOZOTarget>().curSpeed == 11).ToArray();
        Assert.Equal(2, runners.Length);
        Assert.All(runners, w => Assert.Equal("Player", w.GetComponent<BELNOZOTarget>().playerTransform.name));
        GameObject idle = wolves.Except(runners).Single();
        Assert.Equal(BELNOZOWolfState.wolfstateenum.Idle, idle.GetComponent<BELNOZOWolfState>().state);
        Assert.Equal("howl", idle.animation.playing);

        // A runner 4 units ahead of the player draws the loss text on the next frame. The scene is
        // still 2 after 150 frames in all and is the menu by 152, with no wolves left counted as
        // running at the player.
        runners[0].transform.position = Find("Player").transform.position + Vector3.forward * 4;
        Run("frames 1");
        Assert.Contains(LanguageMatters.Youlost, Drawn);
        Run("frames 149");
        Assert.Equal(2, Application.loadedLevel);
        Run("frames 2");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, MasterPiece.numberOfWolvesTowardPlayer);
    }

    [Fact]
    public void Job19_TheFKeyStepsTheCameraPresetAndWrapsToMinusOne()
    {
        // Each F adds one to the preset index. In scene 2 two presses go from 0 to 2 and a third
        // wraps to -1; in scene 1 one press gives 1.
        Load(2);
        var camera = (AS_ActionCamera)UnityEngine.Object.FindObjectOfType(typeof(AS_ActionCamera));
        Run("key F", "key F");
        Assert.Equal(2, camera.PresetIndex);
        Run("key F");
        Assert.Equal(-1, camera.PresetIndex);

        Load(1);
        Run("key F");
        Assert.Equal(1, ((AS_ActionCamera)UnityEngine.Object.FindObjectOfType(typeof(AS_ActionCamera))).PresetIndex);
    }

    [Fact]
    public void Job20_EverySceneRequestsAdsAndShowsTheBannerOnceLoaded()
    {
        // Loading a scene prints no banner by itself. The banner shows in the first frame after
        // the load, and the shared admob object can show an interstitial.
        Run("frames 1");
        Assert.DoesNotContain("banner shown", Output(() => EngineHost.Load(2)));
        Assert.Contains("Ad: banner shown", Output(() => Run("frames 1")));
        Assert.Contains("Ad: interstitial shown", Output(() => MasterPiece.admob.ShowInterstitial()));
    }

    [Fact]
    public void Job21_TrainingPlaysItsScenesInTurnThenReturnsToTheMenu()
    {
        // Training, scene 1, starts with 80 bullets, two targets and no spawner, and after 101
        // frames its UI counts 2 aims.
        Load(1);
        Assert.Equal(80, MasterPiece.numberOfBullets);
        Assert.NotNull(Find("Target1"));
        Assert.NotNull(Find("Target2"));
        Assert.Null(Find("SpawnerForTraining"));
        Assert.Contains("[iconAims]", Drawn);
        Run("frames 101");
        Assert.Equal(2, Find("UITraining").GetComponent<UITraining>().numberOfAims1);

        // With both targets gone, the spawner appears within 110 frames. After 400 frames its
        // copies are destroyed, and 110 more frames return to the menu.
        UnityEngine.Object.Destroy(Find("Target1"));
        UnityEngine.Object.Destroy(Find("Target2"));
        Run("frames 110");
        Assert.NotNull(Find("SpawnerForTraining"));

        Run("frames 400");
        foreach (GameObject copy in Named("Target(Clone)")) UnityEngine.Object.Destroy(copy);
        Run("frames 110");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Job22_AShotBottleIsKnockedAwayAndItsSpinningTargetRemovedTwoSecondsLater()
    {
        Load(1);
        // Target2 turns during the first 101 frames.
        GameObject target = Find("Target2");
        Transform bottle = target.transform.FindChild("Bottle");
        Quaternion rotation = target.transform.rotation;
        Run("frames 101");
        Assert.True(target.transform.rotation != rotation);

        // The hit moves the Bottle more than 6 units from its target, since AS_BulletHiter moves a
        // hit object 10 units against the hit normal. The target is still there after 100 frames
        // and is destroyed by 102.
        Run("shoot Bottle 2");
        Assert.True(Vector3.Distance(bottle.position, target.transform.position) > 6f);
        Run("frames 100");
        Assert.True(target);
        Run("frames 2");
        Assert.False(target);
    }

    [Fact]
    public void Job23_TheTrainingSpawnerCopiesItsTargetUpToItsCountAndCountsTheCopiesLeft()
    {
        // Once the spawner has appeared, one copy exists 152 frames later and two after 400 more,
        // which equals spawnObjects. Every copy is within 15 units of the spawner.
        Load(1);
        UnityEngine.Object.Destroy(Find("Target1"));
        UnityEngine.Object.Destroy(Find("Target2"));
        Run("frames 110");
        SpawnerForTraining spawner = Find("SpawnerForTraining").GetComponent<SpawnerForTraining>();
        Run("frames 152");
        Assert.Single(Named("Target(Clone)"));
        Run("frames 400");
        GameObject[] copies = Named("Target(Clone)");
        Assert.Equal(2, copies.Length);
        Assert.Equal(2, spawner.spawnObjects);
        Assert.All(copies, c => Assert.InRange(Vector3.Distance(c.transform.position, spawner.transform.position), 0f, 15f));

        // Destroying one copy leaves countLiveObjects at 1 after the next frame.
        UnityEngine.Object.Destroy(copies[0]);
        Run("frames 1");
        Assert.Equal(1, spawner.countLiveObjects());
    }

    [Fact]
    public void Job24_TrainingUiShowsCountsAndMessagesAndTheLossBlinksBackToTheMenu()
    {
        // The training HUD lists 80 bullets and 2 aims. Setting showChoice draws the loss text,
        // which blinks on a 17-frame cycle and returns to the menu 183 frames later.
        Load(1);
        Run("frames 110");
        Assert.Contains("[iconnumberOfBulletsLeft]\n80\n[iconAims]\n2", Drawn);
        MasterPiece.showChoice = true;
        Run("frames 1");
        AssertBlinksBackToTheMenu(LanguageMatters.Youlost, 17, 183);

        // The flags are static and survive a load, and the constructor resets them only once per
        // fact, so showChoice must be cleared here before showWin is tested.
        MasterPiece.showChoice = false;
        Load(1);
        MasterPiece.showWin = true;
        Run("frames 1");
        Assert.Contains(LanguageMatters.Level_transition_text, Drawn);
    }

    [Fact]
    public void Job25_MenuComponentsToggleColourOrbitAndRoam()
    {
        // ToggleActive hides LevelPanel, so GameObject.Find no longer returns it. A second call on
        // the hidden panel shows it again.
        Run("call LevelPanel ActiveStateToggler.ToggleActive");
        Assert.Null(Find("LevelPanel"));
        Run("call LevelPanel ActiveStateToggler.ToggleActive");
        Assert.NotNull(Find("LevelPanel"));

        Light light = Find("Light").GetComponent<Light>();
        // SetRed changes only the light's red channel, and OnPointerClick leaves alpha at 1.
        Run("call Light ChangeColor.SetRed 0.25");
        Assert.Equal(0.25f, light.color.r);
        Assert.Equal(1f, light.color.g);
        Run("call Light ChangeColor.OnPointerClick");
        Assert.Equal(1f, light.color.a);
        // Once the object also has a Renderer, SetBlue colours the material instead, and the light
        // keeps its colour.
        Renderer renderer = light.gameObject.AddComponent<Renderer>();
        Color before = light.color;
        Run("call Light ChangeColor.SetBlue 0.5");
        Assert.Equal(0.5f, renderer.material.color.b);
        Assert.Equal(before, light.color);

        Transform camera = Find("Main Camera").transform;
        Vector3 start = camera.position;
        // The menu camera orbits 20 degrees about the vertical axis in 50 frames.
        Run("frames 50");
        Assert.Equal(20f, Turned(start, camera.position), 0);

        // The menu wolf plays Run. After one frame its timethink lies in 1 to 499, and it has
        // moved 3 × 0.02 = 0.06 units.
        GameObject wolf = Find("Wolf");
        Assert.Equal("Run", wolf.animation.playing);
        Enemy enemy = wolf.GetComponent<Enemy>();
        Vector3 roamedFrom = wolf.transform.position;
        Run("frames 1");
        Assert.InRange(enemy.timethink, 1, 499);
        Assert.Equal(3f * 0.02f, Vector3.Distance(roamedFrom, wolf.transform.position), 3);
    }

    [Fact]
    public void Job25_TrainingComponentsFaceTheCameraCircleAndWalkTheWaypoints()
    {
        Load(1);
        Transform sign = Find("Sign").transform;
        // The sign's forward must point opposite the main camera's forward, to within 0.001.
        Assert.True(Vector3.Distance(sign.forward, -Camera.main.transform.forward) < 1e-3f);

        Transform target = Find("Target1").transform;
        Vector3 center = Find("ScenarioManager").transform.position;
        Vector3 start = target.position;
        // Target1 circles the ScenarioManager by 20 degrees in 50 frames.
        Run("frames 50");
        Assert.Equal(20f, Turned(start - center, target.position - center), 0);

        // The walker starts aimed at Waypoint1 and has already moved to positive z. Placed 90
        // units short of Waypoint1, it still moves on to Waypoint2 within one frame.
        MoveTowardsWaypoint walker = Find("WalkingTarget").GetComponent<MoveTowardsWaypoint>();
        Assert.Equal("Waypoint1", walker.targetGO.name);
        Vector3 walked = walker.transform.position;
        walker.transform.position = Find("Waypoint1").transform.position - Vector3.forward * 90;
        Run("frames 1");
        Assert.Equal("Waypoint2", walker.targetGO.name);
        Assert.True(walked.z > 0);
        // Standing on Waypoint3, the last one, the walker wraps back to Waypoint1.
        walker.targetGO = Find("Waypoint3");
        walker.transform.position = Find("Waypoint3").transform.position;
        Run("frames 1");
        Assert.Equal("Waypoint1", walker.targetGO.name);
    }

    [Fact]
    public void Job25_LevelComponentsBobLandKnockDownAndLeave()
    {
        Load(2);
        // The weapon rests at height 1.5 after 5 frames. The "key Left 10" line makes it bob,
        // staying within 1.3 to 1.7.
        Transform weapon = Find("Weapon").transform;
        Run("frames 5");
        Assert.Equal(1.5f, weapon.position.y, 3);
        Run("key Left 10");
        Assert.NotEqual(1.5f, weapon.position.y, 3);
        Assert.InRange(weapon.position.y, 1.3f, 1.7f);

        // 100 frames later the bullet is gone, the shell plays shellSound and exactly one shell
        // particle exists.
        Run("frames 100");
        Assert.Null(Find("Bullet"));
        GameObject shell = Find("Shell");
        Assert.Equal("shellSound", shell.audio.playing.name);
        Assert.Single(Named("ShellParticle(Clone)"));
        // At time scale 0.2 the shell's pitch is 0.5, and after 150 frames at normal speed the
        // particles are gone.
        Time.timeScale = 0.2f;
        Run("frames 1");
        Assert.Equal(0.5f, shell.audio.pitch);
        Time.timeScale = 1f;
        Run("frames 150");
        Assert.Empty(Named("ShellParticle(Clone)"));

        GameObject wolf = Find("STANDARD_WOLF");
        Transform player = Find("Player").transform;
        // A wolf 1.5 units ahead of the player tilts the player in one frame, and the rotation
        // then stays fixed. Moved onto Exit, the wolf is destroyed on the next frame.
        wolf.transform.position = player.position + Vector3.forward * 1.5f;
        Run("frames 1");
        Assert.True(player.rotation != Quaternion.identity);
        Quaternion down = player.rotation;
        Run("frames 1");
        Assert.Equal(down, player.rotation);
        wolf.transform.position = Find("Exit").transform.position;
        Run("frames 1");
        Assert.False(wolf);
    }

    [Fact]
    public void Job25_GuiSizerScalesTheReferenceLayoutWithBarsAndNests()
    {
        // At 1920x1080 the scale is 1080/768 = 1.40625, the 1024-wide layout fills 1440, and each
        // side bar is (1920-1440)/2 = 240.
        Screen.width = 1920;
        Screen.height = 1080;
        GUISizer.BeginGUI();
        Assert.Equal(1.40625f, GUI.matrix[0, 0]);
        Assert.Equal(240f, GUI.matrix[0, 3]);
        Assert.Equal(0f, GUI.matrix[1, 3]);
        // Nested at 800x800, the width limits the scale to 800/1024 = 0.78125, multiplied by the
        // outer 1.40625. Each EndGUI restores the previous matrix, ending at identity.
        Screen.width = Screen.height = 800;
        GUISizer.BeginGUI();
        Assert.Equal(1.40625f * 0.78125f, GUI.matrix[1, 1], 5);
        GUISizer.EndGUI();
        Assert.Equal(240f, GUI.matrix[0, 3]);
        GUISizer.EndGUI();
        Assert.Equal(Matrix4x4.identity[0, 3], GUI.matrix[0, 3]);
        Assert.Equal(1f, GUI.matrix[0, 0]);

        // Alone at 800x800 the layout is 768 × 0.78125 = 600 high, so the bars go top and bottom:
        // (800-600)/2 = 100.
        GUISizer.BeginGUI();
        Assert.Equal(100f, GUI.matrix[1, 3]);
        GUISizer.EndGUI();
    }

    [Fact]
    public void LoadLevelKeepsToTheScenesAndRecordsProgressFromTheFirstLevel()
    {
        // LoadLevel(7) is past the last scene, so the menu stays. LoadLevel(1), training, leaves
        // HighestLevelPlayed at 0.
        MasterPiece.LoadLevel(7);
        Run("frames 1");
        Assert.Equal(0, Application.loadedLevel);
        MasterPiece.LoadLevel(1);
        Run("frames 1");
        Assert.Equal(0, UserData.HighestLevelPlayed);
        // Loading 6 then 3 records last 3 but keeps highest at 6, and -1 quits.
        MasterPiece.LoadLevel(6);
        MasterPiece.LoadLevel(3);
        Assert.Equal(3, UserData.LastLevelPlayed);
        Assert.Equal(6, UserData.HighestLevelPlayed);
        MasterPiece.LoadLevel(-1);
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void WaypointManagerWrapsAfterTheLastAndStartsOverOnAnUnknownWaypoint()
    {
        Load(1);
        WaypointManager manager = Find("WalkingTarget").GetComponent<WaypointManager>();
        // NextWaypoint gives the following entry and wraps from index 2 to 0. For an object not in
        // the list it gives the first entry.
        Assert.Same(manager.waypoints[1], manager.NextWaypoint(manager.waypoints[0]));
        Assert.Same(manager.waypoints[0], manager.NextWaypoint(manager.waypoints[2]));
        Assert.Same(manager.waypoints[0], manager.NextWaypoint(Find("Sign")));
    }

    [Fact]
    public void WolfStatesStopOrDisableItsSteering()
    {
        Load(2);
        GameObject wolf = Find("STANDARD_WOLF");
        BELNOZOWolfState state = wolf.GetComponent<BELNOZOWolfState>();
        BELNOZOTarget steering = wolf.GetComponent<BELNOZOTarget>();
        // Howl and BeingHit each freeze the wolf for 5 frames while its BELNOZOTarget stays
        // enabled. Idle disables the steering on the next frame.
        foreach (var stop in new[] { BELNOZOWolfState.wolfstateenum.Howl, BELNOZOWolfState.wolfstateenum.BeingHit })
        {
            state.state = stop;
            Vector3 position = wolf.transform.position;
            Run("frames 5");
            Assert.Equal(position, wolf.transform.position);
            Assert.True(steering.enabled);
        }
        state.state = BELNOZOWolfState.wolfstateenum.Idle;
        Run("frames 1");
        Assert.False(steering.enabled);

        steering.enabled = true;
        // A sound is started first so that Dead, after MoveAwayFrom, has something to stop. The
        // state also disables the steering.
        wolf.audio.PlayOneShot(wolf.audio.clip);
        state.SetAsDead();
        state.MoveAwayFrom(wolf.transform);
        Run("frames 1");
        Assert.False(steering.enabled);
        Assert.Equal(BELNOZOWolfState.wolfstateenum.Dead, state.state);
        Assert.Null(wolf.audio.playing);
    }
}
