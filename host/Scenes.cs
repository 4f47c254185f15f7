// The scenes and prefabs that the Unity editor would hold, built in code with only what the
// scripts look up or are given: names, paths, tags, the public fields wired, blank textures for art.
// Pads are large enough for a car's four wheels; walkers start a few units from their targets.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>A fresh start: registers the scenes, makes the prefabs, loads "boot" and runs until it has gone on.</summary>
    public static void Boot()
    {
        Engine.Reset();
        Engine.Scenes["boot"] = BootScene;
        Engine.Scenes["Splash"] = () => Add<splash>("splash").ExitC = Off(Add<Canvas>("ExitCanvas"));
        Engine.Scenes["choosecar"] = ChooseCar;
        Engine.Scenes["chooselevel"] = ChooseLevel;
        Engine.Scenes["loading"] = () => Add<loading>("loading");
        Engine.Scenes["playarea"] = PlayArea;
        Engine.Boot(Prefabs, "boot");
        Commands.Settle();
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    static T Off<T>(T behaviour) where T : Behaviour
    {
        behaviour.enabled = false;
        return behaviour;
    }

    static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    static void BootScene()
    {
        var sound = Obj("SOUND");
        var bg = sound.AddComponent<BGSound>();
        bg.SplashBG = Add<AudioSource>("splash", sound);
        bg.PlayBG = Add<AudioSource>("play", sound);
        bg.PoliceSiren = Add<AudioSource>("siren", sound);
        bg.EngineStart = Add<AudioSource>("engine", sound);
        Add<GoogleMobileAdsDemoScript>("adds");
        Add<loadcar>("loadcar");
    }

    static void ChooseCar()
    {
        var c = Add<choosecar>("choosecar");
        c.car = new GameObject[4];
        for (int k = 0; k < 4; k++) c.car[k] = k == 0 ? Obj("car0", null, 0) : Hidden(Obj("car" + k, null, k));
        c.settingcan = Off(Add<Canvas>("setting"));
        c.tiltcheck = Off(Add<RawImage>("tiltcheck", c.settingcan.gameObject));
        c.arrowcheck = Off(Add<RawImage>("arrowcheck", c.settingcan.gameObject));
        c.wheelcheck = Off(Add<RawImage>("wheelcheck", c.settingcan.gameObject));
        c.joystickcheck = Off(Add<RawImage>("joystickcheck", c.settingcan.gameObject));
        c.on_bt = Add<RawImage>("sound_on");
        c.off_bt = Off(Add<RawImage>("sound_off"));
        c.lockimg = Add<RawImage>("lock");
    }

    static void ChooseLevel()
    {
        var l = Add<chooselevel>("chooselevel");
        l.level1to10 = Add<Canvas>("level1to10");
        l.level11to20 = Off(Add<Canvas>("level11to20"));
        l.next = Add<Button>("next");
        l.previous = Add<Button>("previous");
        l.setting1 = Off(Add<Canvas>("setting"));
        l.tiltcheck = Off(Add<RawImage>("tiltcheck", l.setting1.gameObject));
        l.arrowcheck = Off(Add<RawImage>("arrowcheck", l.setting1.gameObject));
        l.wheelcheck = Add<RawImage>("wheelcheck", l.setting1.gameObject);
        l.StarSetImg = new Texture[4];
        for (int n = 0; n < 4; n++) l.StarSetImg[n] = new Texture("stars" + n);
        l.lvl_bt = new Button[20];
        l.StarImg = new RawImage[20];
        l.LockImg = new RawImage[19];
        for (int n = 1; n <= 20; n++)
        {
            var page = (n <= 10 ? l.level1to10 : l.level11to20).gameObject;
            l.lvl_bt[n - 1] = Add<Button>("Level" + n, page);
            l.StarImg[n - 1] = Add<RawImage>("star" + n, l.lvl_bt[n - 1].gameObject);
            if (n == 1) continue;
            Off(l.lvl_bt[n - 1]);
            l.LockImg[n - 2] = Add<RawImage>("lock" + n, l.lvl_bt[n - 1].gameObject);
        }
    }

    static void PlayArea()
    {
        var board = Add<Board>("Board");
        board.timertxt = Add<Text>("timer");
        board.levelcomplited = Off(Add<Canvas>("levelcomplited"));
        board.moneyearned = Add<Text>("moneyearned", board.levelcomplited.gameObject);
        board.timetxt = Add<Text>("timetxt", board.levelcomplited.gameObject);
        board.totalmoney = Add<Text>("totalmoney", board.levelcomplited.gameObject);
        board.levelfailed = Off(Add<Canvas>("levelfailed"));
        board.failedmoneyearned = Add<Text>("moneyearned", board.levelfailed.gameObject);
        board.failedtimetxt = Add<Text>("timetxt", board.levelfailed.gameObject);
        board.failedtotalmoney = Add<Text>("totalmoney", board.levelfailed.gameObject);

        var pause = Add<pausebt>("pausebt");
        var carcam = pause.gameObject.AddComponent<carcamcsharp>();
        pause.pause = Off(Add<Canvas>("pausecanvas"));
        pause.GearButton = Add<RawImage>("gear");
        pause.GearButton.gameObject.AddComponent<RectTransform>().pivot = new Vector2(0.5f, -0.1f);
        Add<playarea>("playarea");
        Add<RCC_Camera>("RCCCamera").gameObject.AddComponent<Camera>();
        var maincam = Add<Camera>("maincam").gameObject;
        var arrow = Obj("arrow");
        var joystick = Obj("joystick");
        var policejoy = Hidden(Obj("policejoy"));
        var fire = Off(Add<RawImage>("fire"));
        var arrest = Add<Text>("arrestcriminal");

        var firepolice = Obj("firepolice");
        firepolice.AddComponent<Camera>();
        var gun = firepolice.AddComponent<runbullet>();
        gun.police = firepolice.AddComponent<Animation>();
        gun.bullpos = Obj("bullpos", firepolice, 0, 1, 1);
        gun.projectile = Engine.Prefabs["bullet"];
        Hidden(firepolice);

        var pickups = Obj("CheckPointPickup");
        var drops = Obj("CheckPointDrop");
        board.checkpointpickup = new GameObject[20];
        board.checkpointdrop = new GameObject[20];
        for (int n = 1; n <= 20; n++)
        {
            var p = board.checkpointpickup[n - 1] = Hidden(Obj("picklevel" + n, pickups, 100 * n, -7, 0));
            Pad(p, "PARK1");
            Obj("polpos", p, 0, 0, 10);
            Obj("instapos", p, 2, 0, 1);
            Obj("instapos2", p, -2, 0, 1);
            var d = board.checkpointdrop[n - 1] = Hidden(Obj("droplevel" + n, drops, 100 * n, -7, 200));
            Pad(d, "Drop");
            Obj("droppos", d, 0, 0, 12);
            Obj("instaposdrop", d, 2, 0, 13);
            Obj("instaposdrop2", d, -2, 0, 13);
        }

        board.car = carcam.car1 = new GameObject[4];
        for (int k = 0; k < 4; k++)
        {
            var car = board.car[k] = Obj("car" + k);
            car.AddComponent<RCC_CarControllerV3>();
            var drive = car.AddComponent<p_cardrive>();
            drive.carrigid = car.AddComponent<Rigidbody>();
            drive.FrontLeftWheel = Add<WheelCollider>("FrontLeftWheel", car);
            drive.FrontRightWheel = Add<WheelCollider>("FrontRightWheel", car);
            drive.RearLeftWheel = Add<WheelCollider>("RearLeftWheel", car);
            drive.RearRightWheel = Add<WheelCollider>("RearRightWheel", car);
            drive.FrontLeftWheel.transform.localPosition = new Vector3(-1, 0, 1.5f);
            drive.FrontRightWheel.transform.localPosition = new Vector3(1, 0, 1.5f);
            drive.RearLeftWheel.transform.localPosition = new Vector3(-1, 0, -1.5f);
            drive.RearRightWheel.transform.localPosition = new Vector3(1, 0, -1.5f);
            Obj("target", car);
            drive.joystick = joystick;
            drive.arrow = arrow;
            drive.firepolice = firepolice;
            drive.maincam = maincam;
            drive.fire = fire;
            drive.policejoy = policejoy;
            drive.arrestcriminal = arrest;
        }
    }

    static void Pad(GameObject checkpoint, string tag)
    {
        var pad = Obj("pickup1", checkpoint);
        pad.tag = tag;
        pad.AddComponent<Collider>().size = new Vector3(8, 1, 8);
    }

    static void Prefabs()
    {
        var bullet = Prefab("bullet");
        bullet.AddComponent<destoybullet>();
        Add<destroyanim>("flash", bullet);
        Off(Prefab("cop", "enemy").AddComponent<getincar>());
        Off(Prefab("enemy", "enemy").AddComponent<getincar>());
        Off(Prefab("enemydrop", "enemy").AddComponent<dropenemy>());
        Off(Prefab("copdrop", "enemy").AddComponent<dropenemy>());
        foreach (var name in new[] { "fireenemy1", "fireenemy2" })
        {
            var gangster = Prefab(name, "gangster");
            var anim = gangster.AddComponent<Animation>();
            gangster.AddComponent<deathenemy>().enemy = anim;
            Off(gangster.AddComponent<enemyshoot>());
            var gun = gangster.AddComponent<runbullet>();
            gun.projectile = bullet;
            gun.bullpos = gangster;
            gun.police = anim;
        }
    }

    static GameObject Prefab(string name, string tag = "Untagged")
    {
        var go = Engine.Prefabs[name] = Obj(name);
        go.tag = tag;
        return go;
    }
}
