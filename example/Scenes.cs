/*
 * Builds a scene's objects in code each time the host loads a build index: 0 three script objects,
 * 1 the menu with login and a hidden Facebook panel, 2 and 3 the car and track shops, 4 the race
 * and 5 one script; any other index builds nothing. Make, Prefab, Box, Label and Bar are the
 * builders that every scene shares. Each script's public fields are filled right after
 * AddComponent, and objects that scripts receive as prefabs first go through Engine.MakePrefab.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The six scenes by build index, built in code with the objects, names, tags and Inspector values
/// that the scripts use; art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
    public static void Build(int index)
    {
        switch (index)
        {
            case 0:
                Make("Splash").AddComponent<Splshscrn>();
                Make("Bannerad").AddComponent<Bannerad>();
                Make("Main Camera").AddComponent<Maincamera>();
                break;
            case 1:
                Menu();
                break;
            case 2:
                Cars();
                break;
            case 3:
                Tracks();
                break;
            case 4:
                Game();
                break;
            case 5:
                Make("Howtoplay").AddComponent<Howtoplay>();
                break;
        }
    }

    /// <summary>
    /// Position is set before the parent; every call that passes a parent leaves x and y at 0, so
    /// only root objects are placed. The tag is Untagged unless one is given.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Made at the origin under no parent; the collider goes on the object that MakePrefab returns,
    /// after that call.
    /// </summary>
    static GameObject Prefab(string name, string tag, float width, float height, bool trigger = false)
    {
        GameObject go = Engine.MakePrefab(Make(name, null, 0, 0, tag));
        Box(go, width, height, trigger);
        return go;
    }

    /// <summary>
    /// Each call adds one more collider, which the bikers use to get two.
    /// </summary>
    static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Slider Bar(string name, GameObject parent, float max, float value)
    {
        var bar = Make(name, parent).AddComponent<Slider>();
        bar.maxValue = max;
        bar.value = value;
        return bar;
    }

    /// <summary>
    /// Names the sprites as the name, a space and the index, e.g. car 0 to car 5 for count 6; the
    /// shops pass counts equal to the lengths of their price and name arrays.
    /// </summary>
    static Sprite[] Sprites(string name, int count) { return Enumerable.Range(0, count).Select(i => new Sprite(name + " " + i)).ToArray(); }

    static void Menu()
    {
        Make("Menu").AddComponent<Menu>();
        var login = Make("Login").AddComponent<Login>();
        login.toast = Make("toast", login.gameObject).AddComponent<Image>();
        login.status = Label("status", login.toast.gameObject);
        // Hidden after its status label is made, so the label starts out inactive along with it.
        login.toast.gameObject.SetActive(false);
        GameObject panel = Make("Facebook panel", Make("Canvas"));
        var facebook = panel.AddComponent<FacebookHandler>();
        // The logged-in object holds the invite label, the name and the picture; the logged-out
        // one holds only the login label.
        facebook.logedIn = Make("logged in", panel);
        Label("label", facebook.logedIn, "INVITE FRIENDS / CHALLENGE FRIENDS");
        facebook.userName_ui = Label("name", facebook.logedIn);
        facebook.profilePic_ui = Make("picture", facebook.logedIn).AddComponent<Image>();
        facebook.logedOut = Make("logged out", panel);
        Label("label", facebook.logedOut, "LOG IN WITH FACEBOOK");
        // Starts hidden; the host command open Canvas/Facebook panel shows it, that being its path
        // under Canvas.
        panel.SetActive(false);
    }

    static void Cars()
    {
        var shop = Make("CarSelection").AddComponent<CarSelection>();
        shop.selectedcars = Make("car", shop.gameObject).AddComponent<Image>();
        shop.cars = Sprites("car", 6);
        // Six prices and six names, as many as the car sprites; the first car costs 0.
        shop.prices = new[] { 0, 900, 1200, 700, 1800, 2200 };
        shop.car_names = new[] { "HATCHBACK", "SEDAN", "SPORTS", "JEEP", "RACER", "SUPERCAR" };
        // Both bars run from 0 to 10 and start empty.
        shop.speed_bar = Bar("speed", shop.gameObject, 10, 0);
        shop.handling_bar = Bar("handling", shop.gameObject, 10, 0);
        (shop.car_name_txt, shop.coins_text, shop.select_btn, shop.price, shop.coin_img) = ShopParts(shop.gameObject);
    }

    // What both shops hold: the name and coin texts, and the select button with its price and coin image.
    static (Text, Text, Button, Text, Image) ShopParts(GameObject shop)
    {
        // Price and coin image sit under the select button, so the host's screen lists them as
        // CarSelection/select/price and so on.
        Text name = Label("name", shop), coins = Label("coins", shop);
        var select = Make("select", shop).AddComponent<Button>();
        return (name, coins, select, Label("price", select.gameObject), Make("coin", select.gameObject).AddComponent<Image>());
    }

    static void Tracks()
    {
        var shop = Make("TrackSelection").AddComponent<TrackSelection>();
        shop.selectedtrack = Make("track", shop.gameObject).AddComponent<Image>();
        shop.tracks = Sprites("track", 5);
        // Five prices and five names, matching the five track sprites; the first track costs 0.
        shop.prices = new[] { 0, 500, 600, 700, 850 };
        shop.track_names = new[] { "CITY", "DESERT", "SNOW", "NIGHT", "FOREST" };
        (shop.track_name_txt, shop.coins_text, shop.select_btn, shop.price, shop.coin_img) = ShopParts(shop.gameObject);
    }

    // Lanes at x -1.22, -0.43, 0.58 and 1.33, road edges at +-1.85; traffic, police and pickups
    // come in at y 6, the ambulance, the biker gang and planes at y -6.5; the player drives at -2.5,
    // a car's length above where the police chase begins.
    static void Game()
    {
        Make("Main Camera").AddComponent<Maincamera>();
        GameObject road = Make("Road");
        road.AddComponent<Renderer>();
        road.AddComponent<Road>().roads = Enumerable.Range(0, 5).Select(i => new Material("road " + i)).ToArray();

        var sound = Make("Soundmanager").AddComponent<Soundmanager>();
        sound.audioS = sound.gameObject.AddComponent<AudioSource>();
        sound.fulepickup = new AudioClip("fuel pickup");
        sound.magnetpickup = new AudioClip("magnet pickup");
        sound.sheldpickup = new AudioClip("shield pickup");
        sound.coinpickup = new AudioClip("coin pickup");
        sound.explosionclip = new AudioClip("explosion");
        sound.gameoverclip = new AudioClip("game over");
        sound.beep = new AudioClip("beep");

        GameObject panel = Make("Panel game", Make("Canvas"));
        // The caption is a prefab with its own Canvas and two texts; the text generator gets that
        // canvas, and its text field and the caption's CanvasAnim get the same Text object.
        GameObject caption = Engine.MakePrefab(Make("caption"));
        var captionCanvas = caption.AddComponent<Canvas>();
        var tg = Make("Textgenerator", panel).AddComponent<TextGenerator>();
        tg.canv = captionCanvas;
        tg.text = caption.AddComponent<CanvasAnim>().text = Label("text", caption);
        tg.plusCoins = Label("plus coins", caption);
        // The magnet bar runs to 35 and the shield bar to 25, both empty at start; the fuel bar
        // below starts full at 7 of 7.
        Bar("magnet bar", panel, 35, 0).gameObject.AddComponent<Magnetbar>();
        Bar("sheldbar", panel, 25, 0).gameObject.AddComponent<Sheldbar>();
        GameObject fuel = Bar("Fule", panel, 7, 7).gameObject;
        var fule = fuel.AddComponent<Fule>();
        fule.anim = fuel.AddComponent<Animator>();
        fule.sondmgr = sound;
        var beep = fuel.AddComponent<AudioSource>();
        beep.clip = sound.beep;
        beep.volume = 0;
        Make("Image coin", panel).AddComponent<Image>().gameObject.AddComponent<Animator>();
        Label("scors", Make("scoreflag", panel), "0");
        // The game-over panel carries UIManager's Animator and both wreck counters as children,
        // and its goverstatus label starts empty.
        GameObject over = Make("gameover panel", panel);
        Label("goverstatus", over);
        var ui = Make("UIManager").AddComponent<UIManager>();
        ui.txtgen = tg;
        ui.gameover_panel = over.AddComponent<Animator>();
        ui.ecar_distro_txt = Label("cars wrecked", over);
        ui.pcar_distro_txt = Label("police wrecked", over);

        // Side objects sit at x -2.2 and 2.2, just outside the road edges at 1.85.
        Make("side", null, -2.2f, 0, "side").AddComponent<Animator>();
        Make("side1", null, 2.2f, 0, "side1").AddComponent<Animator>();
        // Both trigger lines are 3.7 wide, exactly edge to edge (2 times 1.85), tagged
        // police_active at y 2 and stopbikers at y -1.5.
        Box(Make("police active", null, 0, 2, "police_active"), 3.7f, 0.2f, true);
        Box(Make("stop bikers", null, 0, -1.5f, "stopbikers"), 3.7f, 0.2f, true);
        // Solid 6-wide boxes at y -8 and 7.5, beyond where anything enters at -6.5 and 6.
        Box(Make("Ecardistroyer", null, 0, -8).AddComponent<Ecardistroyer>().gameObject, 6, 1);
        Box(Make("Ecardistroytop", null, 0, 7.5f).AddComponent<Ecardistroytop>().gameObject, 6, 1);

        GameObject explosion = Engine.MakePrefab(Make("explosion"));
        explosion.AddComponent<Explosion>();
        var cars = new GameObject[6];
        for (int i = 0; i < cars.Length; i++)
        {
            // Six player cars, one per car in the shop; carspeed climbs by 30 from 250, so car 5
            // gets 400, while the other speeds are the same for all.
            cars[i] = Prefab("player car " + i, "player", 0.4f, 1);
            cars[i].AddComponent<Rigidbody2D>();
            cars[i].AddComponent<AudioSource>().clip = new AudioClip("engine");
            var car = cars[i].AddComponent<Playercar>();
            car.explosion = explosion;
            car.carspeed = 250 + 30 * i;
            car.rdspd = 1.2f;
            car.ecspd = 4.6f;
            car.cnspd = 5.1f;
            car.mintim = 0.8f;
            car.mxtim = 1.1f;
        }
        // Placed at y -2.5, the player's driving line.
        Make("Playercargenerator", null, 0, -2.5f).AddComponent<Playercargenerator>().playercars = cars;

        var cargen = Make("carGenerator", null, 0, 6).AddComponent<Cargenerator>();
        cargen.ecars = Enumerable.Range(0, 3).Select(i => Prefab("traffic " + i, "ecar", 0.4f, 1)).ToArray();
        foreach (GameObject car in cargen.ecars)
            car.AddComponent<Ecar>();

        GameObject police = Prefab("police", "police", 0.4f, 1);
        var follow = police.AddComponent<Policefollow>();
        follow.bcolider = police.GetComponent<BoxCollider2D>();
        follow.anim = police.AddComponent<Animator>();
        follow.anim.AddEvent("activepolice", 1f, "coliderenable");
        follow.source = police.AddComponent<AudioSource>();
        follow.source.clip = new AudioClip("siren");
        follow.source.enabled = false;
        follow.explosion = explosion;
        follow.explosionclip = sound.explosionclip;
        var policegen = Make("police car generator", null, 0, 6).AddComponent<Policegenerator>();
        policegen.policecar = police;

        GameObject ambulance = Prefab("ambulance", "ambulance", 0.4f, 1);
        var siren = ambulance.AddComponent<AudioSource>();
        siren.clip = new AudioClip("ambulance siren");
        ambulance.AddComponent<Ambulanc>().sourse = siren;
        var ambugen = Make("Ambulance generator", null, 0, -6.5f).AddComponent<Ambugenertor>();
        ambugen.ambulance = ambulance;

        var bikegen = Make("BikeGenerator", null, 0, -6.5f).AddComponent<Bikegenerator>();
        // The bikers prefab has two 0.7-wide boxes offset to x -1.3 and 1.3, so they cover -1.65
        // to -0.95 and 0.95 to 1.65 with a gap around the middle.
        bikegen.bikers = Prefab("bikers", "bike", 0.7f, 1);
        bikegen.bikers.GetComponent<BoxCollider2D>().offset = new Vector2(-1.3f, 0);
        Box(bikegen.bikers, 0.7f, 1).offset = new Vector2(1.3f, 0);
        bikegen.bikers.AddComponent<Bikers>();
        bikegen.mainbiker = Prefab("biker leader", "bike", 0.4f, 1);
        bikegen.mainbiker.AddComponent<BikerMain>();

        // Generators are linked only once all exist: the police, ambulance and bike generators
        // reference each other, the last two also the car generator, which gets no links back.
        policegen.ambgentor = ambugen;
        policegen.bkgentor = bikegen;
        ambugen.cgentor = bikegen.cgentor = cargen;
        ambugen.pgentor = bikegen.pgentor = policegen;
        ambugen.bgentor = bikegen;
        bikegen.ambgentor = ambugen;

        var planes = Make("PlaneGenerator", null, 0, -6.5f).AddComponent<PlaneGenerator>();
        // Planes, like all four pickups, have trigger colliders; every other prefab's box is
        // solid.
        planes.planes = Prefab("plane", "plane", 0.5f, 1, true);
        planes.planes.AddComponent<Plane>();

        // Pickups enter at y 6, and the generator gets the fuel bar's Fule script.
        var gazet = Make("Gazetgenerator", null, 0, 6).AddComponent<Gazetgenerator>();
        gazet.fule = fule;
        gazet.coin = Prefab("coin", "coin", 0.3f, 0.3f, true);
        gazet.coin.AddComponent<Rigidbody2D>();
        gazet.coin.AddComponent<Coin>();
        gazet.fulecane = Prefab("fuel can", "fulecane", 0.3f, 0.4f, true).AddComponent<Fulecar>();
        GameObject magnet = Prefab("magnet", "magnet", 0.3f, 0.3f, true);
        magnet.AddComponent<SpriteRenderer>();
        gazet.magnet = magnet.AddComponent<Magnet>();
        gazet.sheeld = Prefab("shield", "sheld", 0.3f, 0.3f, true).AddComponent<sheld>();
    }
}
