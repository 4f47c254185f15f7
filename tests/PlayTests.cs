/*
 * Plays levels through Game.Level, which boots fresh, confirms the car and opens level n. It then
 * drives the play scene with host commands: wait advances game time, drive moves the car onto a
 * pad, click calls a method, and hit and speed name a target or a speed. Assertions read the timer
 * text, PlayerPrefs, tagged-object counts and static flags on Board and p_cardrive. Some tests set
 * Board.levelbool or call Level_failed directly to reach the end of a level without playing it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>The play scene, from level setup to the end of a level.</summary>
public class PlayTests
{
    [Fact]
    public void Level_setup_sets_the_time_reward_start_spot_and_pad_and_even_levels_spawn_gangsters()
    {
        // Odd level 7 has no gangsters, while level 20 spawns eight; levels differ in time, reward
        // and start spot.
        Level(7);
        Assert.Equal("1:54:98", Timer);
        Assert.Equal("170", Find<Text>("levelcomplited/moneyearned").text);
        Assert.Equal(new Vector3(-934.02f, -6.52f, -168.17f), Car.transform.position);
        // Exactly one pickup pad is active, the one named for the level.
        Assert.Equal(new[] { "picklevel7" }, Find<Board>("Board").checkpointpickup.Where(p => p.activeSelf).Select(p => p.name));
        Assert.Equal(0, Tagged("gangster"));
        Level(5);
        Assert.Equal("155", Find<Text>("levelcomplited/moneyearned").text);
        Level(20);
        Assert.Equal(8, Tagged("gangster"));
    }

    [Fact]
    public void Countdown_borrows_like_a_clock_and_time_out_fails_the_level()
    {
        Level(9);
        Assert.Equal("1:49:98", Timer);
        // Taking 50 seconds off 1:49:98 borrows a minute: 49 minus 50 in the seconds field gives
        // 59, and the minutes drop from 1 to 0.
        Do("wait 50");
        Assert.Equal("0:59:98", Timer);
        // After 108.98 seconds in all the level still runs; the next 0.02 seconds, reaching 109,
        // fail it.
        Do("wait 58.98");
        Assert.False(Find<Canvas>("levelfailed").enabled);
        Assert.Equal(0, Count("ad showI (interstitial)"));
        Do("wait 0.02");
        Assert.True(Find<Canvas>("levelfailed").enabled);
        Assert.Equal(1, Count("ad showI (interstitial)"));
        // Failing mutes the listener and stops the siren and play music, and the timer then stays
        // frozen.
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Playing("siren") || Playing("play"));
        var shown = Timer;
        Do("wait 2");
        Assert.Equal(shown, Timer);
        Assert.False(Find<Canvas>("levelcomplited").enabled);
    }

    [Fact]
    public void Mission_arrests_the_criminal_at_the_pickup_and_drops_him_at_the_station()
    {
        Level(3);
        var prompt = Find<Text>("arrestcriminal");
        var arrow = GameObject.Find("arrow").transform;
        Assert.Equal("Arrest the criminal", prompt.text);
        // The prompt clears after 4 seconds. A yaw of 90 degrees points the arrow along +x.
        Do("wait 4");
        Assert.Equal("", prompt.text);
        Assert.Equal(90, arrow.rotation.eulerAngles.y, 1);

        // Reaching the pad freezes the car, spawns two enemies and hides the pad. The enemies go
        // after 4 seconds, and about 7.5 seconds after arrival the car is freed and the prompt and
        // arrow turn to the station.
        Do("drive /CheckPointPickup/picklevel3/pickup1", "wait 0.1");
        var body = Car.GetComponent<Rigidbody>();
        Assert.True(body.isKinematic);
        Assert.Equal(2, Tagged("enemy"));
        Assert.False(Active("/CheckPointPickup/picklevel3/pickup1"));
        Do("wait 4");
        Assert.Equal(0, Tagged("enemy"));
        Do("wait 3.5");
        Assert.False(body.isKinematic);
        Assert.Equal("go to near police station", prompt.text);
        Assert.Equal(56.3, arrow.rotation.eulerAngles.y, 1);

        Do("drive /CheckPointDrop/droplevel3/pickup1", "wait 0.1");
        Assert.Equal(2, Tagged("enemy"));
        // At the drop, timerstop holds the clock; the timer text is compared across the next 4
        // seconds to prove it.
        Assert.True(p_cardrive.timerstop);
        var stopped = Timer;
        Do("wait 4");
        Assert.Equal(0, Tagged("enemy"));
        Assert.Equal(stopped, Timer);
        Assert.True(Find<Canvas>("levelcomplited").enabled);
    }

    [Fact]
    public void Shootout_needs_the_levels_kill_target_before_the_handover()
    {
        Level(8);
        // Level 8 is even, so gangsters are already there when the car reaches the pad.
        Do("drive /CheckPointPickup/picklevel8/pickup1", "wait 0.1");
        var police = GameObject.Find("firepolice");
        Assert.Equal(GameObject.Find("/CheckPointPickup/picklevel8/polpos").transform.position, police.transform.position);
        // The pad swaps steering for the shooting controls: policejoy on, joystick off, the fire
        // button shown and RCC_MobileButtons.Steer set.
        Assert.True(Active("policejoy") && !Active("joystick") && Find<RawImage>("fire").enabled && RCC_MobileButtons.Steer);
        var gangsters = GameObject.FindGameObjectsWithTag("gangster");
        Assert.All(gangsters, g => Assert.True(g.GetComponent<enemyshoot>().enabled));
        // Three bullet clones exist before the player fires.
        Assert.Equal(3, Engine.Live.Count(o => o.name == "bullet(Clone)"));

        // runbull plays the police fire clip and spawns a bullet clone exactly at
        // firepolice/bullpos.
        Do("click runbullet.runbull");
        Assert.Equal("fire", police.GetComponent<Animation>().clip);
        Assert.Contains(Engine.Live, o => o.name == "bullet(Clone)" && o.transform.position.Equals(GameObject.Find("firepolice/bullpos").transform.position));

        Do("hit fireenemy1(Clone)");
        Assert.Equal("shock", gangsters[0].GetComponent<Animation>().clip);
        Do("wait 4");
        // Assert.False on a destroyed object relies on Object's bool conversion, which turns false
        // after Destroy.
        Assert.False(gangsters[0]);
        Assert.Equal(1, Board.killed);
        // A second hit on a gangster of that name still leaves the handover pending: firepolice
        // stays and pickcomplite is false.
        Do("hit fireenemy1(Clone)", "wait 4");
        Assert.True(Active("firepolice"));
        Assert.False(p_cardrive.pickcomplite);

        // After the third hit the handover runs. The police and shooting steer go, pickcomplite is
        // set, Board.killed returns to 0, two enemies spawn and the drop pad appears.
        Do("hit fireenemy2(Clone)", "wait 4.1");
        Assert.False(Active("firepolice"));
        Assert.False(RCC_MobileButtons.Steer);
        Assert.True(p_cardrive.pickcomplite);
        Assert.Equal(0, Board.killed);
        Assert.Equal(2, Tagged("enemy"));
        Assert.True(Active("/CheckPointDrop/droplevel8/pickup1"));
    }

    [Fact]
    public void Level_complete_pays_the_reward_and_rates_the_time_left()
    {
        // Level 2 pays 125, so a stored 50 becomes 175; setting Board.levelbool ends the level
        // without driving.
        Level(2, ("totalmoney", 50));
        Board.levelbool = true;
        Do("wait 0.04");
        Assert.True(Find<Canvas>("levelcomplited").enabled);
        Assert.Equal(1, Count("ad showI (interstitial)"));
        // levelcomplited stores the level number, and finishing at once earns 3 stars.
        Assert.Equal(new[] { 175, 2, 3 }, new[] { "totalmoney", "levelcomplited", "Level_0_2_Star" }.Select(Pref));
        Assert.Equal(new[] { "125", "175", Timer }, new[] { "moneyearned", "totalmoney", "timetxt" }.Select(t => Find<Text>("levelcomplited/" + t).text));
    }

    [Fact]
    public void Stars_follow_the_levels_bands_and_only_a_better_rating_is_kept()
    {
        Level(1);
        // Finish waits, may clear the stored rating, ends the level and returns what is stored;
        // the clock keeps running across calls.
        int Finish(string wait, bool clear)
        {
            Do(wait);
            if (clear) PlayerPrefs.SetInt("Level_0_1_Star", 0);
            Board.levelbool = true;
            Do("wait 0.02");
            return Pref("Level_0_1_Star");
        }
        // Play time adds up: about 0 seconds rates 3, about 61 rates 2 and about 91 rates 1. At 61
        // the stored 3 is kept, and at 91 the stored 2 is kept, until a clear lets the lower
        // rating through.
        Assert.Equal(3, Finish("wait 0", false));
        Assert.Equal(3, Finish("wait 61", false));
        Assert.Equal(2, Finish("wait 0", true));
        Assert.Equal(2, Finish("wait 30", false));
        Assert.Equal(1, Finish("wait 0", true));
    }

    [Fact]
    public void After_a_level_next_loads_the_following_one_restart_replays_and_home_leaves()
    {
        Level(19);
        PlayerPrefs.SetInt("levelcomplited", 19);
        // From level 19, next stores 20 and sets its timer to 2:39:98.
        Do("click Board.next");
        Assert.Equal(20, Pref("level"));
        Assert.Equal("2:39:98", Timer);
        PlayerPrefs.SetInt("levelcomplited", 20);
        var loads = Engine.SceneLoads;
        // With level 20 complete, next loads no scene and keeps level 20.
        Do("click Board.next");
        Assert.Equal(loads, Engine.SceneLoads);
        Assert.Equal(20, Pref("level"));
        foreach (var restart in new[] { "Board.restart", "playarea.restart" })
        {
            // Waiting first moves the timer, so the reset to 2:39:98 shows. Level_failed mutes the
            // listener, and each restart must reload exactly one scene and turn the volume back to
            // 1.
            Do("wait 1");
            Find<Board>("Board").Level_failed();
            Do("click " + restart);
            Assert.Equal(loads += 1, Engine.SceneLoads);
            Assert.Equal("2:39:98", Timer);
            Assert.Equal(1, AudioListener.volume);
        }
        // Home after a failure also restores the volume and leaves the siren off on the car
        // screen.
        Find<Board>("Board").Level_failed();
        Do("click Board.home");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Active("choosecar"));
        Assert.False(Playing("siren"));
    }

    [Fact]
    public void Pause_stops_time_and_sound_until_play_and_its_exits_leave_the_listener_on_SOUND()
    {
        Level(1);
        Do("click pausebt.PausePlayClick");
        var canvas = Find<Canvas>("pausecanvas");
        // Pausing sets timeScale to 0. Outside FixedUpdate, Time.deltaTime is the step times
        // timeScale, so the timer cannot move during the 2-second wait.
        Assert.Equal((0f, 0f, true), (Time.timeScale, AudioListener.volume, canvas.enabled));
        var shown = Timer;
        Do("wait 2");
        Assert.Equal(shown, Timer);
        // With the canvas hidden by hand, a second PausePlayClick while paused does not show it
        // again.
        canvas.enabled = false;
        Do("click pausebt.PausePlayClick");
        Assert.False(canvas.enabled);
        Do("click pausebt.PlayClick");
        Assert.Equal((1f, 1f, false), (Time.timeScale, AudioListener.volume, canvas.enabled));

        // Each exit must undo the pause: timeScale back to 1 and the SOUND listener enabled.
        foreach (var (exit, scene) in new[] { ("Chooselevel", "chooselevel"), ("restart", "Board"), ("Home", "choosecar") })
        {
            if (scene == "choosecar") Do("click pausebt.PausePlayClick");
            Do("click pausebt." + exit);
            Assert.True(Active(scene));
            Assert.Equal(1f, Time.timeScale);
            Assert.True(Find<AudioListener>("SOUND").enabled);
            if (scene == "chooselevel") Do("click chooselevel.Level1");
        }
        // Across all three exits only one interstitial is shown.
        Assert.Equal(1, Count("ad showI (interstitial)"));
    }

    [Fact]
    public void Gear_stick_puts_the_chosen_car_in_reverse_and_back()
    {
        // Mycar 2 selects car2, whose controller is checked. Each toggle flips between reverse
        // (-1, pivot y 1) and first gear (0, pivot y -0.1).
        Level(1, ("Mycar", 2));
        var car = GameObject.Find("car2").GetComponent<RCC_CarControllerV3>();
        var stick = Find<RectTransform>("gear");
        Do("click pausebt.togglechange");
        Assert.Equal((-1, new Vector2(0.5f, 1)), (car.currentGear, stick.pivot));
        Do("click pausebt.togglechange");
        Assert.Equal((0, new Vector2(0.5f, -0.1f)), (car.currentGear, stick.pivot));
    }

    [Fact]
    public void Brake_slows_the_car_while_held_and_ResetMe_puts_it_on_the_spawn_point()
    {
        Level(1);
        var body = Car.GetComponent<Rigidbody>();
        // Holding the brake for 0.5 seconds takes the speed from 10 to 4.8. After release the stub
        // has no driving model, so the speed holds for the next second.
        Do("speed 10", "click p_cardrive.braketordown", "wait 0.5");
        Assert.Equal(4.8f, body.velocity.magnitude, 3);
        Do("click p_cardrive.braketorup", "wait 1");
        Assert.Equal(4.8f, body.velocity.magnitude, 3);
        Do("click p_cardrive.ResetMe");
        // ResetMe moves the car to level 1's spawn point.
        Assert.Equal(new Vector3(527.6f, 1.41f, 35f), Car.transform.position);
    }

    [Fact]
    public void Play_scene_starts_the_play_music_siren_and_engine_and_hears_from_the_car_camera()
    {
        Level(1);
        // The play scene's music, siren and engine run and the splash music stops; with sound 0
        // neither music plays, and the listener sits on RCCCamera.
        Assert.True(Playing("play") && Playing("siren") && Playing("engine") && !Playing("splash"));
        Assert.NotNull(Find<AudioListener>("RCCCamera"));
        Level(1, ("Not", 100), ("sound", 0));
        Assert.False(Playing("play") || Playing("splash"));
    }

    [Fact]
    public void The_car_chosen_on_the_car_screen_is_the_one_driven()
    {
        Start();
        // Previous from car 0 wraps to car 3, and only that car is active in the play scene.
        Do("click choosecar.Previous", "click choosecar.Lestgo", "click chooselevel.Level1");
        Assert.Equal("car3", Car.name);
        Assert.Equal(new[] { "car3" }, Find<Board>("Board").car.Where(c => c.activeSelf).Select(c => c.name));
    }

    [Fact]
    public void Muzzle_flash_goes_after_1_2_seconds_and_the_bullet_after_2()
    {
        Level(6);
        // The police bullet is told apart from the gangsters' clones by its position at bullpos;
        // the flash is its child.
        Do("drive /CheckPointPickup/picklevel6/pickup1", "wait 0.1", "click runbullet.runbull");
        var bullpos = GameObject.Find("firepolice/bullpos").transform.position;
        var bullet = Engine.Live.Single(o => o.name == "bullet(Clone)" && o.transform.position.Equals(bullpos));
        var flash = Engine.Live.Single(o => o.transform.parent == bullet.transform);
        // At 1.16 seconds both are live, at 1.20 the flash is gone, and at 2.00 the bullet is
        // gone.
        Do("wait 1.16");
        Assert.True(flash && bullet);
        Do("wait 0.04");
        Assert.False(flash);
        Assert.True(bullet);
        Do("wait 0.8");
        Assert.False(bullet);
    }
}
