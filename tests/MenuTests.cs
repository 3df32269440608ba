/*
 * Drives the menu scenes end to end through a Game harness. Each test opens a Game on a starting
 * scene, with null meaning the splash, and may pass saved preference lines such as
 * playerCash=30000. It then sends Do commands: wait advances time by seconds, and click names an
 * object, a handler and its arguments. Assertions read the text Do returns, the active scene,
 * PlayerPrefs, static selection fields and which named objects Game.Shown reports as visible.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests {
    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void SplashOpensTheStartMenuAfterFourSeconds() {
        using Game game = new Game(null);
        // The splash must switch to the start menu between 3.9 and 4.1 seconds.
        game.Do("wait 3.9");
        Assert.Equal("splash", Scene);
        game.Do("wait 0.2");
        Assert.Equal("startMenu", Scene);
    }

    [Fact]
    public void SoundOffHoldsWhenTheStartMenuOpensAgainAndInTheNextRun() {
        string prefs;
        using (Game game = new Game("startMenu")) {
            // Opening the start menu shows an interstitial ad within 0.02 seconds and stores 0
            // cash for a fresh run, where the -1 default would mean the key was never written.
            Assert.Contains("Ad: interstitial", game.Do("wait 0.02"));
            Assert.Equal(0, PlayerPrefs.GetInt("playerCash", -1));
            Assert.Equal(1, AudioListener.volume);
            // SoundOff sets both the volume and the stored SoundControll to 0 and swaps which
            // sound button is visible.
            game.Do("click SocailManager SoundOff");
            Assert.Equal((0, 0), (AudioListener.volume, PlayerPrefs.GetInt("SoundControll")));
            Assert.True(Game.Shown("SoundOnBtn") && !Game.Shown("SoundOffBtn"));
            // The shop round trip reopens the start menu, which must keep the volume at 0.
            Assert.Contains("Ad: interstitial", game.Do("click SocailManager gotoLevel shop"));
            game.Do("click SelectionManager backToMain", "wait 0.02");
            Assert.Equal(("startMenu", 0f), (Scene, AudioListener.volume));
            // The saved preferences text is split into lines for a second Game, so that block
            // starts a new run from what the first one saved.
            prefs = File.ReadAllText(game.PrefsFile);
        }
        using (Game next = new Game("startMenu", prefs.Split('\n'))) {
            next.Do("wait 0.02");
            Assert.Equal((0f, true, false), (AudioListener.volume, Game.Shown("SoundOnBtn"), Game.Shown("SoundOffBtn")));
            next.Do("click SocailManager SoundOn");
            Assert.Equal((1, 1), (AudioListener.volume, PlayerPrefs.GetInt("SoundControll")));
            Assert.True(!Game.Shown("SoundOnBtn") && Game.Shown("SoundOffBtn"));
        }
    }

    [Fact]
    public void StartMenuOpensLinksSavesTheNameAndQuits() {
        using Game game = new Game("startMenu");
        // The link argument must reach the open-URL output unchanged.
        Assert.Contains("Open URL: https://example.org/game", game.Do("click SocailManager openThisLink https://example.org/game"));
        // getUserName must write playerName, and the unset default shows the value was stored
        // rather than defaulted.
        game.Do("click SocailManager getUserName");
        Assert.True(PlayerPrefs.HasKey("playerName"));
        Assert.Equal("", PlayerPrefs.GetString("playerName", "unset"));
        // quitGame both logs Application.Quit and sets the host's quit flag.
        Assert.Contains("Application.Quit", game.Do("click SocailManager quitGame"));
        Assert.True(EngineHost.quit);
    }

    [Fact]
    public void OneMusicObjectLivesThroughTheShopsAndGoesAtLevelSelect() {
        using Game game = new Game(null);
        foreach (string next in new[] { "click SocailManager gotoLevel shop", "click SelectionManager vehiclesSelection 0" }) {
            // Each step passes the splash and then opens the next menu, and exactly one
            // MusicManager object must exist afterwards, so it survives scene changes without
            // being duplicated.
            game.Do("wait 4.1", next, "wait 0.02");
            Assert.Single(EngineHost.Objects, g => g.GetComponent<MusicManager>() != null);
        }
        // Opening level select must remove the music object.
        game.Do("click WeaponManager WeaponSelection", "wait 0.02");
        Assert.DoesNotContain(EngineHost.Objects, g => g.GetComponent<MusicManager>() != null);
    }

    [Fact]
    public void VehicleShopWrapsAroundAndHandsOnTheChoice() {
        using Game game = new Game("shop");
        // From the first vehicle, moveLeft wraps to the last one, Vehicle3, and only its vehicle
        // and description stay visible.
        game.Do("click SelectionManager moveLeft");
        Assert.Equal(new[] { "Vehicle3", "Description3" }, Enumerable.Range(0, 4).SelectMany(i => new[] { "Vehicle" + i, "Description" + i }).Where(Game.Shown));
        // moveRight from the last vehicle wraps back to Vehicle0.
        game.Do("click SelectionManager moveRight");
        Assert.True(Game.Shown("Vehicle0") && !Game.Shown("Vehicle3") && Game.Shown("Description0"));
        // changeDiscription swaps only the description, and the shown vehicle stays.
        game.Do("click SelectionManager changeDiscription 2");
        Assert.True(Game.Shown("Description2") && !Game.Shown("Description0") && Game.Shown("Vehicle0"));
        // vehiclesSelection stores its index in the static SELECTED_TRUCK and opens the weapons
        // shop.
        game.Do("click SelectionManager vehiclesSelection 2");
        Assert.Equal((2, "WeaponsShop"), (TruckSwitchManager.SELECTED_TRUCK, Scene));
        game.Do("click WeaponManager backToShop", "click SelectionManager backToMain");
        Assert.Equal("startMenu", Scene);
        game.Do("click SocailManager gotoLevel shop", "click SelectionManager WeaponSelection");
        Assert.Equal("WeaponsShop", Scene);
    }

    [Fact]
    public void NewPlayerEarnsCashThroughAdsToBuyTheShotgun() {
        using Game game = new Game("WeaponsShop");
        // With 0 cash, the shotgun purchase opens OutOfCashPanel in place of WeaponHolder, and
        // backToSelection reverses that.
        game.Do("click WeaponSelection unlockWeaponShotgun");
        Assert.True(Game.Shown("OutOfCashPanel") && !Game.Shown("WeaponHolder"));
        game.Do("click WeaponSelection backToSelection");
        Assert.True(!Game.Shown("OutOfCashPanel") && Game.Shown("WeaponHolder"));
        // Each getcash ad adds 2000, so three give 6000, exactly the shotgun price, which then
        // leaves 0 and sets ShotgunLocked to 1.
        for (int ad = 1; ad <= 3; ad++) game.Do("click WeaponSelection getcash");
        Assert.Equal(("6000", 6000), (Game.Get<Text>("CashText").text, PlayerPrefs.GetInt("playerCash")));
        game.Do("click WeaponSelection unlockWeaponShotgun");
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("playerCash"), PlayerPrefs.GetInt("ShotgunLocked")));
        Assert.True(Game.Shown("PlayBTN3") && !Game.Shown("BuyBTN3") && !Game.Shown("PriceBTN3"));
    }

    [Fact]
    public void RewardedAdsUnlockTheBowAndRifle() {
        using Game game = new Game("WeaponsShop");
        // The bow and rifle unlock through rewarded ads without spending cash, while slot 3, the
        // shotgun, stays buyable.
        game.Do("click WeaponSelection unlockWeaponBow", "click WeaponSelection unlockWeaponRifle");
        Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("BowLocked"), PlayerPrefs.GetInt("RifleLocked"), PlayerPrefs.GetInt("playerCash")));
        Assert.True(Game.Shown("PlayBTN1") && !Game.Shown("BuyBTN1") && Game.Shown("PlayBTN2") && !Game.Shown("BuyBTN2"));
        Assert.True(Game.Shown("BuyBTN3") && !Game.Shown("PlayBTN3"));
    }

    [Fact]
    public void SavedCashBuysEachPricedWeapon() {
        using Game game = new Game("WeaponsShop", "playerCash=30000");
        game.Do("click WeaponSelection unlockWeaponHuntingRifle", "click WeaponSelection unlockWeaponWoodenSpear", "click WeaponSelection unlockWeaponRevolver");
        // Starting from 30000, the first three purchases cost 18000 together, and the iron spear
        // then takes the last 12000.
        Assert.Equal("12000", Game.Get<Text>("CashText").text);
        game.Do("click WeaponSelection unlockWeaponIrondSpear");
        Assert.Equal(0, PlayerPrefs.GetInt("playerCash"));
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "HuntingRifleLocked", "WoodenSpearLocked", "IronSpearLocked", "RevolverLocked" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.True(Game.Shown("PlayBTN4") && Game.Shown("PlayBTN5") && Game.Shown("PlayBTN6") && !Game.Shown("PriceBTN6"));
    }

    [Fact]
    public void WeaponBrowserWrapsAroundAndSelectsTheBrowsedWeapon() {
        using Game game = new Game("WeaponsShop");
        // moveLeft from Bow wraps to WoodenSpear, and six moveRight steps from there reach
        // Shotgun.
        game.Do("click WeaponManager moveLeft");
        Assert.True(Game.Shown("WoodenSpear") && Game.Shown("WoodenSpearDescription") && !Game.Shown("Bow"));
        for (int i = 0; i < 6; i++) game.Do("click WeaponManager moveRight");
        Assert.True(Game.Shown("Shotgun") && Game.Shown("ShotgunDescription") && !Game.Shown("WoodenSpear"));
        Assert.Contains("Ad: interstitial", game.Do("click WeaponManager WeaponSelection"));
        // Choosing stores the browsed weapon's index, 5 for Shotgun, in SELECTED_WEAPON and opens
        // level select after an ad.
        Assert.Equal((5, "levelSelection"), (WeapomSwitchManager.SELECTED_WEAPON, Scene));
        game.Do("click LevelLockManager backToMain", "click SocailManager gotoLevel WeaponsShop", "click WeaponManager backToMain");
        Assert.Equal("startMenu", Scene);
    }

    [Fact]
    public void LevelSelectLocksUnplayedLevelsAndShowsStars() {
        using Game game = new Game("levelSelection", "levelTwo=1", "levelOneStars=2");
        game.Do("wait 0.02");
        // These are the buttons for levels 2 to 10: only level 2 is interactable, and it has one
        // child while each locked one has two.
        Button[] buttons = Enumerable.Range(2, 9).Select(level => Game.Get<Button>("Level" + level + "Button")).ToArray();
        Assert.Equal(new[] { true, false, false, false, false, false, false, false, false }, buttons.Select(b => b.interactable));
        Assert.Equal(new[] { 1, 2, 2, 2, 2, 2, 2, 2, 2 }, buttons.Select(b => b.transform.childCount));
        // Level 1 shows two of its three stars, and level 2, unplayed, shows none.
        Assert.Equal(new[] { true, true, false }, Enumerable.Range(1, 3).Select(s => Game.Shown("Level1Star" + s)));
        Assert.False(Game.Shown("Level2Star1"));
        Assert.Contains("Ad: interstitial", game.Do("click LevelLockManager backToShop"));
        Assert.Equal("WeaponsShop", Scene);
        // startLevel stores the level in currentLevel and opens the loading scene.
        game.Do("click WeaponManager WeaponSelection", "click LevelLockManager startLevel 3");
        Assert.Equal((3, "loading"), (PlayerPositionManager.currentLevel, Scene));
    }

    [Fact]
    public void LoadingSliderRisesUntilTheLevelOpens() {
        using Game game = new Game("loading");
        // After 0.1 seconds the slider is partly filled, and by 0.3 seconds loading has opened
        // gameplay.
        game.Do("wait 0.1");
        Assert.InRange(Game.Get<Slider>("LoadingSlider").value, 0.1f, 0.8f);
        game.Do("wait 0.2");
        Assert.Equal("gamePlay", Scene);
    }
}
