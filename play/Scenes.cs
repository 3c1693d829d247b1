// The scenes, as the Unity scene files would hold them: only the objects, components, children and
// values that the scripts reach. Missing art (textures, materials, sounds) is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder creates its scene's objects from nothing. Host.Load calls it after destroying the
/// previous scene's unkept roots, then enables every script it made that has not yet had Awake.
/// </summary>
public static class Scenes
{
    // Full-screen buttons that a tap presses, with what their OnClick calls.
    public static readonly List<(GameObject button, Action onClick)> buttons = new List<(GameObject, Action)>();

    /// <summary>
    /// Keys are build indices: 3 to 6 have no entry, and 7 and 9 both build the menu. A new
    /// dictionary is returned on each call.
    /// </summary>
    public static Dictionary<int, (string name, Action build)> List() => new Dictionary<int, (string, Action)>
    {
        [0] = ("SplashScreen", SplashScene),
        [1] = ("Test", TestScene),
        [2] = ("Dummy", DummyScene),
        [7] = ("MainMenu", MenuScene),
        [8] = ("GamePlay", GamePlayScene),
        [9] = ("MainMenu", MenuScene),
    };

    static void SplashScene()
    {
        GameObject ads = Obj("Ads");
        ads.AddComponent<AdmobAds>();
        ads.AddComponent<admobdemo>();
        ads.AddComponent<InterstitialAdScene>();
        ads.AddComponent<RewardedVideoAdScene>();
        ads.AddComponent<unityads>();
        // Kept for the whole run, like the ad object: built once here, in the scene loaded first.
        var audio = Add<AudioManager>("AudioManager");
        foreach (string sound in new[] { "BGM", "btnSound", "dimondSound", "powerSound", "moveSound", "crashSound" })
        {
            // Each sound becomes a child object holding an AudioSource, stored in the AudioManager
            // field of the same name; a name with no such public field makes GetField return null
            // and this line throw. As children, the sounds stay whenever the manager's root is
            // kept, because Host.Load destroys only unkept roots.
            typeof(AudioManager).GetField(sound).SetValue(audio, Add<AudioSource>(sound, audio.gameObject).gameObject);
        }
        var splash = Add<LoadingSplashScreen>("LoadingSplashScreen");
        splash.splashScreenTime = 3;
        splash.platformRotateSpeed = 30;
        splash.loadingProgress = Add<Image>("loadingProgress");
        splash.loadingProgress.fillAmount = 0;
        splash.circle_Tube = Tube("circle_Tube");
    }

    static void MenuScene()
    {
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();
        var menu = Add<MainMenu>("MainMenu");
        menu.platformRotateSpeed = 30;
        menu.circle_Tube = Tube("circle_Tube");
        menu.titleParticles = Obj("titleParticles", canvas);
        menu.titleParticles.SetActive(false);
        // A y scale of 0 flattens the title until it is tweened; the other tween objects below
        // start at zero scale on every axis.
        menu.tweenTitle = Scaled("tweenTitle", canvas, new Vector3(1, 0, 1));
        menu.tweenPlayBtn = Scaled("tweenPlayBtn", Obj("playButton", canvas), Vector3.zero);
        menu.tweenPlayBtn.AddComponent<RawImage>();
        // The Animator sits on playButton, the parent of tweenPlayBtn, and starts disabled.
        menu.tweenPlayBtn.transform.parent.gameObject.AddComponent<Animator>().enabled = false;
        menu.tweenBg = Scaled("tweenBg", canvas, Vector3.zero);
        menu.tweenExitBg = Scaled("tweenExitBg", canvas, Vector3.zero);
        // Menu buttons hold their image in child 0; the setting button in child 1.
        foreach (string name in new[] { "tweenPlayerSelection", "tweenDailyRewardBtn", "tweenHourlyRewardBtn", "tweenSetting", "tweenAchivement", "tweenLeaderBoardBtn", "tweenShare" })
        {
            // Each button starts at x = 1400, the same start Wire gives tween objects.
            GameObject button = Obj(name, canvas, 1400);
            // Made before the image, so on the setting button the image is child 1 rather than
            // child 0.
            if (name == "tweenSetting") Obj("frame", button);
            Add<RawImage>("image", button);
            // Sets the MainMenu field of the same name; once it is no longer null, Wire leaves it
            // alone.
            typeof(MainMenu).GetField(name).SetValue(menu, button);
        }
        // The players are separate roots and all start hidden. The three arrays go by the same
        // index, so player3 is "Nova" at 150.
        menu.players = Enumerable.Range(0, 6).Select(i => Obj("player" + i)).ToArray();
        foreach (GameObject player in menu.players) player.SetActive(false);
        menu.playerPrices = new[] { 0, 50, 100, 150, 200, 300 };
        menu.playerNames = new[] { "Bouncer", "Comet", "Pebble", "Nova", "Marble", "Orbit" };
        // Names selected0 to selected2 and unselected0 to unselected2.
        menu.SelectedImages = Textures("selected", 3);
        menu.UnSelectedImages = Textures("unselected", 3);
        // Image 0 shows a setting turned off, image 1 turned on.
        menu.YesnoBtnTextures = new[] { new Texture { name = "off" }, new Texture { name = "on" } };
        menu.YesnoBtnObj_Music = Add<RawImage>("YesnoBtnObj_Music", canvas).gameObject;
        menu.YesnoBtnObj_Sound = Add<RawImage>("YesnoBtnObj_Sound", canvas).gameObject;
        // Both toggles start on the "on" texture, index 1.
        menu.YesnoBtnObj_Music.GetComponent<RawImage>().texture = menu.YesnoBtnObj_Sound.GetComponent<RawImage>().texture = menu.YesnoBtnTextures[1];
        menu.endColor = Colors(5);
        // Runs last because Wire fills only fields that are still null, so every assignment above
        // survives it.
        Wire(menu, canvas);

        // The ball starts 3 units above the ground, which sits at the origin.
        GameObject ball = Obj("Ball", null, 0, 3);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Animator>();
        ball.AddComponent<BoxCollider>();
        ball.AddComponent<Ball>();
        Obj("Ground").AddComponent<BoxCollider>();
    }

    static void GamePlayScene()
    {
        buttons.Clear();
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();
        var game = Add<GameManager>("GameManager");
        game.activePower = 3;
        // Starts at x = -1600, on the opposite side from the tween objects that Wire places at
        // +1400.
        game.tweenScore = Obj("tweenScore", canvas, -1600);
        foreach (string name in new[] { "title", "score", "best" }) Add<Text>(name, game.tweenScore);
        game.powerProgress = Obj("powerProgress", canvas);
        Obj("frame", game.powerProgress);
        Add<Image>("bar", game.powerProgress);
        game.showOwnAd = Scaled("showOwnAd", canvas, Vector3.zero);
        Add<RawImage>("image", game.showOwnAd);
        game.ratePopUp = Scaled("ratePopUp", canvas, Vector3.zero);
        game.feedBackPopUp = Scaled("feedBackPopUp", canvas, Vector3.zero);
        game.Stars = Enumerable.Range(0, 6).Select(i => Add<RawImage>("star" + i, game.ratePopUp).gameObject).ToArray();
        game.exitpop = Obj("exitpop", canvas);
        game.offlinenative = Obj("offlinenative", canvas);
        game.crackParticles = Obj("crackParticles");
        game.powerEffect = Obj("powerEffect");
        // Deactivated during the build, so these start hidden.
        foreach (GameObject hidden in new[] { game.powerProgress, game.exitpop, game.offlinenative, game.crackParticles, game.powerEffect }) hidden.SetActive(false);
        // The three end-of-game buttons start at y = 1300.
        game.tweenHome = Obj("tweenHome", canvas, 0, 1300);
        game.tweenRate = Obj("tweenRate", canvas, 0, 1300);
        game.tweenRetry = Obj("tweenRetry", canvas, 0, 1300);
        game.continuePage = Obj("continuePage", canvas, 1244);
        var page = game.continuePage.AddComponent<ContinueGame>();
        // The page points at its own object, and Wire fills ContinueGame's other public fields
        // with objects created under it.
        page.continuepage = game.continuePage;
        Wire(page, game.continuePage);

        GameObject player = Obj("Player", null, 0, 2);
        player.AddComponent<BoxCollider>();
        for (int i = 0; i < 6; i++)
        {
            // Six models, each with its own Animator and RotateBall, all starting hidden under
            // Player.
            GameObject model = Add<Animator>("model" + i, player).gameObject;
            model.AddComponent<RotateBall>();
            model.SetActive(false);
        }
        var ball = player.AddComponent<PlayerController>();
        ball.fallGravety = 0.5f;
        ball.timee = 1;
        ball.circleTube = Tube("circleTube");
        ball.obsticleMaterial = new Material { name = "obsticleMaterial" };
        ball.startColor = new Color(1, 1, 1);
        ball.endColor = Colors(5);
        ball.opsiteColor = Colors(5);
        // A prefab, so it gets no messages until instantiated. Its zero scale means each fresh
        // copy starts invisible, and its label carries ScoreAnimDestroyer.
        ball.AnimBananaScore = Host.Prefab("AnimBananaScore");
        ball.AnimBananaScore.transform.localScale = Vector3.zero;
        Add<Text>("label", ball.AnimBananaScore).gameObject.AddComponent<ScoreAnimDestroyer>();
        game.player = player;
        var camera = Add<CameraController>("Camera");
        camera.player = player;
        camera.offset = new Vector3(0, 4, -10);
        // The player at (0, 2, 0) plus the offset puts the camera at (0, 6, -10) from the first
        // frame.
        camera.transform.position = player.transform.position + camera.offset;
        var drag = Add<MouseDrag>("MouseDrag");
        drag.player = player;
        drag.rotateSpeed = 90;
        // Twelve textures, ownAd0 to ownAd11.
        Add<OfflineAds>("OfflineAds").topAppsFullScreen = Textures("ownAd", 12);
        Add<GamePlayUi>("GamePlayUi").level = Add<Slider>("level", canvas);
        // The pull object sits at y = 40, above Platform1 at 0 and all the platforms below it.
        GameObject pull = Obj("PullPlatforms", null, 0, 40);
        pull.AddComponent<BoxCollider>();
        pull.AddComponent<PullPlatforms>();

        var normal = new Material { name = "normal" };
        var danger = new Material { name = "danger" };
        // Six ring prefabs that share the same two materials; every slot on every platform gets
        // this same array.
        GameObject[] leafs = Enumerable.Range(0, 6).Select(i =>
        {
            GameObject ring = Host.Prefab("ring");
            ring.AddComponent<MeshRenderer>();
            ring.AddComponent<BoxCollider>();
            Add<MeshRenderer>("glow", ring);
            var segment = ring.AddComponent<RingController>();
            segment.normalColor = normal;
            segment.dangerColor = danger;
            return ring;
        }).ToArray();
        // Builds platforms 1 to 5, so platforms[2] is Platform3, at y = -80.
        game.platforms = Enumerable.Range(1, 5).Select(n => Platform(n, leafs)).ToArray();
        // The power holder hangs on that third platform, and its child "power" sits 3 units out
        // along x with the "Power" tag.
        game.powerObj = Add<Power>("powerHolder", game.platforms[2]).gameObject;
        GameObject power = Obj("power", game.powerObj, 3);
        power.tag = "Power";
        power.AddComponent<BoxCollider>();
        // Runs after the fields set above, so it only adds what is still missing.
        Wire(game, canvas);
        // Pairs the tapToPlay object with GameManager.TapToPlay, so a tap calls it while that
        // object is active in the hierarchy.
        buttons.Add((game.tapToPlay, game.TapToPlay));
    }

    // A ring of twelve slots, each spawning one segment; even platforms carry two bananas.
    static GameObject Platform(int number, GameObject[] leafs)
    {
        // Platform n sits at y = -40 × (n - 1): Platform1 at 0, Platform5 at -160.
        GameObject platform = Obj("Platform" + number, null, 0, -40 * (number - 1));
        platform.tag = "Platform";
        platform.AddComponent<BoxCollider>();
        GameObject wheel = Obj("wheel", platform);
        wheel.AddComponent<WheelHandler>();
        for (int s = 0; s < 12; s++)
        {
            GameObject slot = Obj("slot" + s, wheel);
            // Twelve slots 30 degrees apart cover a full turn; slot3 faces 90 degrees.
            slot.transform.localEulerAngles = new Vector3(0, 30 * s, 0);
            var handler = Add<LeafsHandler>("handler", slot);
            handler.Leafs = leafs;
            // Only the first platform's handlers get 1.
            handler.mfirstring = number == 1 ? 1 : 0;
        }
        // A child collider tagged "score", separate from the platform's own collider tagged
        // "Platform".
        Add<BoxCollider>("score", platform).tag = "score";
        // The test is for even numbers, so only Platform2 and Platform4 carry bananas.
        bool bananas = number % 2 == 0;
        if (bananas)
        {
            GameObject coins = Add<SetPositionCoins>("coins", platform, 0, -1).gameObject;
            for (int i = 0; i < 2; i++)
            {
                // Both bananas share one name. The first sits at (3, 0) and the second at (3, -1)
                // inside coins, which is itself 1 unit below the platform.
                GameObject banana = Obj("banana_coin", coins, 3, -i);
                banana.tag = "Banana";
                banana.AddComponent<MeshRenderer>();
                banana.AddComponent<BoxCollider>();
            }
        }
        // DiamondAvailable follows the same even-number rule as the bananas.
        platform.AddComponent<RotateSet>().DiamondAvailable = bananas;
        return platform;
    }

    static void TestScene()
    {
        var helix = Add<HelixContoller>("Helix");
        // Forty renderer objects, all children of the helix object.
        helix.Helix = Enumerable.Range(0, 40).Select(i => Add<MeshRenderer>("segment" + i, helix.gameObject).gameObject).ToArray();
        helix.minGap = 3;
        helix.maxGap = 6;
        helix.twoGapIn = true;
        Add<SetAngle>("SetAngle");
    }

    static void DummyScene()
    {
        // The Text is a separate root object, not a child of Dummy.
        Add<Dummy>("Dummy").id = Add<Text>("id");
    }

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        // With false, the child keeps its local values, and the position is set afterwards, so x
        // and y are always relative to the parent and z is always 0.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// Makes a new object with Obj, puts a single T on it, and returns the component rather than
    /// the object.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : Component, new() => Obj(name, parent, x, y).AddComponent<T>();

    static GameObject Scaled(string name, GameObject parent, Vector3 scale)
    {
        GameObject go = Obj(name, parent);
        // Zero scale keeps the object invisible until something scales it up.
        go.transform.localScale = scale;
        return go;
    }

    static GameObject Tube(string name)
    {
        GameObject tube = Obj(name);
        // The material takes the tube's name, for example circle_Tube.
        tube.AddComponent<MeshRenderer>().material = new Material { name = name };
        return tube;
    }

    static Texture[] Textures(string name, int count) => Enumerable.Range(0, count).Select(i => new Texture { name = name + i }).ToArray();

    /// <summary>
    /// The channels move linearly with i / 4: i = 0 gives (0, 1, 0.5), i = 2 gives (0.5, 0.5, 0.5)
    /// and i = 4 gives (1, 0, 0.5).
    /// </summary>
    static Color[] Colors(int count) => Enumerable.Range(0, count).Select(i => new Color(i / 4f, 1 - i / 4f, 0.5f)).ToArray();

    // Fills each public field still empty with a blank placeholder named after it: an object (the
    // ones that slide in start off screen), a text, an image, a slider, a texture or a material.
    static void Wire(Component owner, GameObject parent)
    {
        // Only public instance fields are visited, inherited ones included.
        foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Anything already set, by the builder or by a field initialiser, is kept. Value-type
            // fields are never null, so they are always skipped.
            if (field.GetValue(owner) != null) continue;
            Type type = field.FieldType;
            string name = field.Name;
            // A GameObject field whose name starts with "tween" begins at x = 1400. Text, Image
            // and Slider fields each get a child object under parent, while textures and materials
            // are bare assets with no object.
            object value = type == typeof(GameObject) ? Obj(name, parent, name.StartsWith("tween") ? 1400 : 0)
                : type == typeof(Text) ? Add<Text>(name, parent)
                : type == typeof(Image) ? Add<Image>(name, parent)
                : type == typeof(Slider) ? Add<Slider>(name, parent)
                : type == typeof(Texture) ? new Texture { name = name }
                : type == typeof(Material) ? (object)new Material { name = name } : null;
            // Fields of any other type, arrays included, stay null.
            if (value != null) field.SetValue(owner, value);
        }
    }
}
