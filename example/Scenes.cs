/*
 * Registers seven scene builders with EngineHost in the order splash, startMenu, shop,
 * WeaponsShop, levelSelection, loading, gamePlay. Each builder creates its objects with Obj, Label
 * and Many, then sets the component fields either directly or by name through Wire. A static flag
 * makes a second Register call do nothing. The next scene's name is stored in fields such as
 * levelName, so those strings must match the names registered here.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes in build order, each made as Unity would load it from its scene file: the objects,
/// their components and the inspector values the components' fields need, with blank art.
/// </summary>
public static partial class Scenes {
    /// <summary>
    /// The order matters: GamePlay wires one field per name, and WeaponManager keeps index 0, Bow,
    /// as the only active weapon.
    /// </summary>
    static readonly string[] WeaponNames = { "Bow", "HuntingRifle", "IronSpear", "Rifle", "Revolver", "Shotgun", "WoodenSpear" };
    /// <summary>
    /// Used to spell field names, so level 3 gives OnStarsLevelThree.
    /// </summary>
    static readonly string[] Numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };

    public static void Register() {
        // The flag keeps a second call from adding every scene again.
        if (registered) return;
        registered = true;
        EngineHost.AddScene("splash", Splash);
        EngineHost.AddScene("startMenu", StartMenu);
        EngineHost.AddScene("shop", Shop);
        EngineHost.AddScene("WeaponsShop", WeaponsShop);
        EngineHost.AddScene("levelSelection", LevelSelection);
        EngineHost.AddScene("loading", Loading);
        EngineHost.AddScene("gamePlay", GamePlay);
    }

    static bool registered;

    static void Splash() {
        Music();
        Obj("SplashManager").AddComponent<SplashManager>();
    }

    static void StartMenu() {
        Ads();
        Music();
        GameObject canvas = Obj("Canvas");
        SocailManager social = Obj("SocailManager").AddComponent<SocailManager>();
        social.SoundOnBtn = Obj("SoundOnBtn", canvas, false);
        social.SoundOffBtn = Obj("SoundOffBtn", canvas);
    }

    static void Shop() {
        Music();
        GameObject canvas = Obj("Canvas");
        SelectionManager selection = Obj("SelectionManager").AddComponent<SelectionManager>();
        // Vehicle0 to Vehicle3; only index 0 is active, and the descriptions follow the same
        // pattern.
        selection.vehicles = Many(4, i => Obj("Vehicle" + i, null, i == 0));
        selection.descriptions = Many(4, i => Obj("Description" + i, canvas, i == 0));
        selection.boat2Texture = Obj("Boat2Texture").AddComponent<Renderer>().gameObject;
        // Must equal the name registered for the weapons shop.
        selection.levelName = "WeaponsShop";
    }

    static void WeaponsShop() {
        Ads();
        Music();
        GameObject canvas = Obj("Canvas");
        WeaponSelection shop = Obj("WeaponSelection").AddComponent<WeaponSelection>();
        shop.plyerCash = Label("CashText", canvas);
        shop.outOfCash = Obj("OutOfCashPanel", canvas, false);
        shop.WeaponHolder = Obj("WeaponHolder", canvas);
        // Buttons 1 to 6: bow, rifle, shotgun, hunting rifle, wooden spear, iron spear.
        for (int n = 1; n <= 6; n++) {
            Wire(shop, "buyBTN" + n, Obj("BuyBTN" + n, shop.WeaponHolder));
            Wire(shop, "playBTN" + n, Obj("PlayBTN" + n, shop.WeaponHolder, false));
            // Price buttons exist only for n = 3 to 6, so priceBTN1 and priceBTN2 are never wired.
            if (n >= 3) Wire(shop, "priceBTN" + n, Obj("PriceBTN" + n, shop.WeaponHolder));
        }
        WeaponManager browser = Obj("WeaponManager").AddComponent<WeaponManager>();
        // Bow and its description are active; the other six start inactive.
        browser.weapons = Many(7, i => Obj(WeaponNames[i], null, i == 0));
        browser.descriptions = Many(7, i => Obj(WeaponNames[i] + "Description", canvas, i == 0));
        browser.levelName = "levelSelection";
    }

    static void LevelSelection() {
        Ads();
        GameObject canvas = Obj("Canvas");
        LevelLockManager locks = Obj("LevelLockManager").AddComponent<LevelLockManager>();
        for (int level = 1; level <= 10; level++) {
            int l = level;
            // For level 3, OnStarsLevelThree gets Level3Star1 to Level3Star3, all inactive on the
            // canvas.
            Wire(locks, "OnStarsLevel" + Numbers[level - 1], Many(3, s => Obj("Level" + l + "Star" + (s + 1), canvas, false)));
        }
        // Levels 2 to 10, each button with its label as child 0 and its lock icon as child 1.
        locks.buttons = Many(9, i => {
            // i = 0 makes Level2Button and i = 8 makes Level10Button, so buttons[i] belongs to
            // level i + 2.
            GameObject button = Obj("Level" + (i + 2) + "Button", canvas);
            button.AddComponent<Button>();
            Obj("Label", button);
            Obj("Lock", button);
            return button;
        });
    }

    static void Loading() {
        GameObject canvas = Obj("Canvas");
        LoadingManager loading = Obj("LoadingManager").AddComponent<LoadingManager>();
        loading.loadingText = Label("LoadingText", canvas, "Loading");
        loading.loadingSlider = Obj("LoadingSlider", canvas).AddComponent<Slider>();
        // Must equal the name registered for the level scene.
        loading.LevelName = "gamePlay";
    }

    static void Music() => Obj("Music").AddComponent<MusicManager>();

    static void Ads() => Obj("UIData").AddComponent<UIData>();

    /// <summary>
    /// Tag defaults to Untagged, and a missing parent leaves the object at the root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged") {
        GameObject go = new GameObject(name) { tag = tag };
        // Uses Unity's bool conversion of the parent, so a null or destroyed parent gives a root
        // object.
        go.transform.SetParent(parent ? parent.transform : null);
        // Activity is set after parenting, so an active child of an inactive parent is still
        // inactive in the hierarchy.
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The Text goes on a new object under the parent, with empty text unless some is given.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "", bool active = true) {
        Text label = Obj(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// ToArray runs make once per index from 0 to count - 1 straight away; a count of 0 gives an
    /// empty array.
    /// </summary>
    static GameObject[] Many(int count, Func<int, GameObject> make) => Enumerable.Range(0, count).Select(make).ToArray();

    /// <summary>Sets a field by its name, as the scene file does.</summary>
    static void Wire(object component, string field, object value) => component.GetType().GetField(field).SetValue(component, value);
}
