/*
 * Checks the menu screens end to end. Each test calls Start, which boots the game with in-memory
 * PlayerPrefs and a fresh output log, or Level, which calls Start. It then runs host commands
 * through Do, such as "click screen.Method" and "wait seconds". Assertions read prefs, component
 * state, which objects GameObject.Find sees, and exact lines of the printed log. Count matches
 * whole lines, so a message printed twice fails an expectation of one. All tests share one
 * process-wide engine world, so each must begin with Start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>Boot, the splash, car and level screens.</summary>
public class MenuTests
{
    [Fact]
    public void Boot_goes_to_the_car_screen_and_keeps_SOUND_and_adds()
    {
        Start();
        // Scene loads print as lines in order, so this pins boot as the first scene and choosecar
        // as the second, with nothing in between.
        Assert.StartsWith("load scene boot\nload scene choosecar\n", Printed);
        Assert.True(Active("choosecar"));
        Assert.False(Active("loadcar"));
        // SOUND and adds are looked up after the switch to choosecar, so they must still be live
        // there.
        Assert.NotNull(Find<BGSound>("SOUND"));
        Assert.NotNull(Find<GoogleMobileAdsDemoScript>("adds"));
    }

    [Fact]
    public void Splash_menu_plays_shows_and_hides_the_exit_canvas_opens_the_policy_and_quits()
    {
        Start();
        Do("click choosecar.Back_Splash", "click splash.Exit_Click");
        // The canvas is fetched once, so the check after Exit_No reads the same component.
        var exit = Find<Canvas>("ExitCanvas");
        Assert.True(exit.enabled);
        Do("click splash.Exit_No", "click splash.PrivacyPolicyClick");
        Assert.False(exit.enabled);
        Assert.Equal(1, Count("open http://studio.example/Games_Privacy_policy.php"));
        Do("click splash.play");
        Assert.True(Active("choosecar"));
        Do("click choosecar.Back_Splash", "click splash.Exit_Yes");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void Car_screen_start_writes_first_run_defaults_and_follows_the_stored_settings()
    {
        Start();
        // With no stored prefs, the car screen writes these first-run values; Controller 3 is the
        // value that shows wheelcheck below.
        Assert.Equal(new[] { 1, 100, 100, 3 }, new[] { "sound", "Not", "firstcon", "Controller" }.Select(Pref));
        Assert.True(Find<RawImage>("sound_on").enabled);
        Assert.False(Find<RawImage>("sound_off").enabled);
        Assert.True(Playing("splash"));
        Assert.False(Find<RawImage>("lock").enabled);
        Assert.True(Find<RawImage>("setting/wheelcheck").enabled);
        Assert.Equal(0, Count("ad HideBannerAds"));
        // The banner calls come only after time passes: none right after Start, one of each after
        // a second of waiting.
        Do("wait 1");
        Assert.Equal(1, Count("ad HideBannerAds"));
        Assert.Equal(1, Count("ad HideBannerAds_bottom"));

        // With Not and firstcon already 100, the stored sound of 0 survives the screen's start,
        // and Controller 4 moves the check to joystickcheck.
        Start(("Not", 100), ("firstcon", 100), ("sound", 0), ("Controller", 4));
        Assert.Equal(0, Pref("sound"));
        Assert.False(Playing("splash"));
        Assert.True(Find<RawImage>("sound_off").enabled);
        Assert.True(Find<RawImage>("setting/joystickcheck").enabled);
        Assert.False(Find<RawImage>("setting/wheelcheck").enabled);
    }

    [Fact]
    public void Next_and_Previous_cycle_the_cars_and_put_each_back_at_its_start_spot()
    {
        Start();
        var cars = Find<choosecar>("choosecar").car;
        // Car 1 is moved away first; the final check shows the screen puts it back at its start
        // spot of (1, 0, 0).
        cars[1].transform.localPosition = new Vector3(9, 9, 9);
        // Four presses of next wrap from 3 to 0, then Previous steps back down; after each press
        // Mycar equals the one active car.
        foreach (var (press, shown) in new[] { ("next", 1), ("next", 2), ("next", 3), ("next", 0), ("Previous", 3), ("Previous", 2), ("Previous", 1), ("Previous", 0) })
        {
            Do("click choosecar." + press);
            Assert.Equal(shown, Pref("Mycar"));
            Assert.Equal(new[] { shown }, Enumerable.Range(0, 4).Where(k => cars[k].activeSelf));
        }
        Assert.Equal(new Vector3(1, 0, 0), cars[1].transform.localPosition);
    }

    [Fact]
    public void Settings_on_both_screens_store_the_steering_and_move_the_check()
    {
        Start();
        foreach (var screen in new[] { "choosecar", "chooselevel" })
        {
            if (screen == "chooselevel") Do("click choosecar.Lestgo");
            Do($"click {screen}.setting");
            var panel = Find<Canvas>("setting");
            Assert.True(panel.enabled);
            foreach (var (press, stored, check) in new[] { ("tiltarrow", 2, "tiltcheck"), ("arrowright", 1, "arrowcheck"), ("wheelarrow", 0, "wheelcheck") })
            {
                Do($"click {screen}.{press}");
                Assert.Equal(stored, Pref("Controller"));
                Assert.Equal(new[] { check }, new[] { "tiltcheck", "arrowcheck", "wheelcheck" }.Where(c => Find<RawImage>("setting/" + c).enabled));
            }
            // After arrowright stored 1, wheelarrow stored 0. With a stored 7, the same button
            // leaves the value unchanged.
            PlayerPrefs.SetInt("Controller", 7);
            Do($"click {screen}.wheelarrow");
            Assert.Equal(7, Pref("Controller"));
            Do($"click {screen}.back");
            Assert.False(panel.enabled);
        }
    }

    [Fact]
    public void Sound_off_and_on_stop_and_start_the_music_and_the_next_screen_follows()
    {
        Start();
        // Each button is pressed twice but its log line appears once, so a second press in the
        // same state prints nothing.
        Do("click choosecar.SoundOff", "click choosecar.SoundOff");
        Assert.False(Playing("splash"));
        Assert.True(Find<RawImage>("sound_off").enabled);
        Assert.False(Find<RawImage>("sound_on").enabled);
        Assert.Equal(0, Pref("sound"));
        Assert.Equal(1, Count("log: SoundOff"));
        // The level screen keeps the music off, following the stored sound of 0.
        Do("click choosecar.Lestgo");
        Assert.False(Playing("splash"));

        Do("click chooselevel.gotochoosecar", "click choosecar.SoundOn", "click choosecar.SoundOn");
        Assert.True(Playing("splash"));
        Assert.True(Find<RawImage>("sound_on").enabled);
        Assert.Equal(1, Pref("sound"));
        Assert.Equal(1, Count("log: Soundon"));
        Do("click choosecar.Lestgo");
        Assert.True(Playing("splash"));
    }

    [Fact]
    public void Navigation_between_the_menus()
    {
        Start();
        Do("click choosecar.moregame", "click choosecar.Lestgo");
        Assert.Equal(1, Count("open https://play.google.com/store/apps/developer?id=Zenrofen+Studios"));
        Assert.True(Active("chooselevel"));
        Do("click chooselevel.gotochoosecar");
        // Leaving the level screen for the car screen shows an interstitial just before the scene
        // load.
        Assert.EndsWith("ad showI (interstitial)\nload scene choosecar\n", Printed);
        Do("click choosecar.Back_Splash");
        Assert.True(Active("splash"));
    }

    [Fact]
    public void Level_screen_shows_each_levels_stars_and_opens_the_level_after_a_starred_one()
    {
        // Only the Level_0_ keys count on this screen: level 3 shows stars0 although
        // Level_1_3_Star is 3.
        Start(("Not", 100), ("sound", 0), ("Level_0_1_Star", 2), ("Level_0_2_Star", 3), ("Level_0_12_Star", 1), ("Level_1_3_Star", 3));
        Do("click choosecar.Lestgo");
        var level = Find<chooselevel>("chooselevel");
        Assert.Equal(new[] { "stars2", "stars3", "stars0" }, level.StarImg.Take(3).Select(i => i.texture.name));
        // Levels 2 to 20 are checked. A level opens when the level before it has stars, so 2, 3
        // and 13 open (after 1, 2 and 12) and 4 stays shut. lvl_bt is indexed from level 1,
        // LockImg from level 2.
        Assert.Equal(new[] { 2, 3, 13 }, Enumerable.Range(2, 19).Where(n => level.lvl_bt[n - 1].enabled));
        Assert.Equal(new[] { 2, 3, 13 }, Enumerable.Range(2, 19).Where(n => !level.LockImg[n - 2].enabled));
        Assert.False(level.previous.interactable);
        // With sound 0, the screen's start ends on the two banner calls and leaves the splash
        // music off.
        Assert.EndsWith("load scene chooselevel\nad HideBannerAds\nad HideBannerAds_bottom\n", Printed);
        Assert.False(Playing("splash"));
    }

    [Fact]
    public void Level_pages_switch_with_the_arrows()
    {
        Start();
        // next1 is pressed twice; the second press leaves the second page shown with next
        // disabled.
        Do("click choosecar.Lestgo", "click chooselevel.next1", "click chooselevel.next1");
        var level = Find<chooselevel>("chooselevel");
        Assert.Equal((false, true, false, true), (level.level1to10.enabled, level.level11to20.enabled, level.next.interactable, level.previous.interactable));
        Do("click chooselevel.previous1");
        Assert.Equal((true, false, true, false), (level.level1to10.enabled, level.level11to20.enabled, level.next.interactable, level.previous.interactable));
    }

    [Fact]
    public void Level_buttons_store_the_level_and_go_through_loading_to_the_play_scene()
    {
        Level(13);
        Assert.Equal(13, Pref("level"));
        Assert.Contains("load scene chooselevel\nad HideBannerAds\nad HideBannerAds_bottom\nload scene loading\nload scene playarea\n", Printed);
        Assert.True(Active("Board"));
        // Back on the level screen from the pause menu, letsgo stores level 1 in place of 13 and
        // opens the play scene again.
        Do("click pausebt.Chooselevel", "click chooselevel.letsgo");
        Assert.Equal(1, Pref("level"));
        Assert.True(Active("Board"));
    }
}
