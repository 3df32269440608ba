using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests {
    static readonly string[] Weapons = { "Bow", "HuntingRifle", "IronSpear", "Rifle", "Revolver", "Shotgun", "WoodenSpear" };

    /// <summary>Level select starts the level (0 to 9) and the loading screen opens it.</summary>
    static Game Level(int level, int vehicle = 0) {
        Game game = new Game("levelSelection");
        TruckSwitchManager.SELECTED_TRUCK = vehicle;
        game.Do("click LevelLockManager startLevel " + level, "wait 0.2");
        Assert.Equal("gamePlay", SceneManager.GetActiveScene().name);
        return game;
    }

    static string Text(string name) => Game.Get<Text>(name).text;
    static Vector3 At(string name) => Game.Find(name).transform.position;

    [Fact]
    public void LevelOneKeepsItsItemsAndPlacesThePlayerAfterAFifthOfASecond() {
        using Game game = Level(0);
        game.Do("wait 0.02");
        Assert.True(Game.Shown("Level1Items") && Game.Shown("Girl") && Game.Shown("Boy") && Game.Shown("BlockOut"));
        Assert.False(Game.Shown("BoatToManBtn") || Game.Shown("SharkCounterText"));
        Assert.Null(Game.Find("Level2Items"));
        game.Do("wait 1.9");
        Assert.True(Game.Shown("BlockOut"));
        game.Do("wait 0.1");
        Assert.Equal((new Vector3(100, 0, 10), 90f), (At("Player"), Game.Find("Player").transform.eulerAngles.y));
        Assert.False(Game.Shown("BlockOut") || Game.Shown("Start2"));
        Assert.Equal(new[] { "Bow" }, Weapons.Where(w => Game.Find(w) != null));
    }

    [Fact]
    public void ChosenVehicleAndWeaponFromTheMenusReachLevelFour() {
        using Game game = new Game("startMenu");
        game.Do("click SocailManager gotoLevel shop", "click SelectionManager vehiclesSelection 3");
        for (int i = 0; i < 5; i++) game.Do("click WeaponManager moveRight");
        game.Do("click WeaponManager WeaponSelection", "click LevelLockManager startLevel 3", "wait 0.3");
        Assert.Equal(new[] { "Shotgun" }, Weapons.Where(w => Game.Find(w) != null));
        Assert.Equal(Color.red, Game.Get<Renderer>("B2Paint").material.color);
        Assert.True(Game.Shown("P2") && Game.Shown("BoatToManBtn") && Game.Shown("SharkCounterText") && Game.Shown("Level4Items"));
        Assert.False(Game.Shown("Girl") || Game.Shown("Boy"));
    }

    [Theory]
    [InlineData(0, "P1", "B1", 1, "P1Texture", 1)]
    [InlineData(1, "P1", "B1", 2, "P2Texture", 1)]
    [InlineData(2, "P2", "B2", 3, null, 1)]
    [InlineData(3, "P2", "B2", 4, null, 0)]
    public void EachVehicleKeepsItsBoatPaintAndFailureVideo(int vehicle, string kept, string boat, int video, string texture, float green) {
        using Game game = Level(2, vehicle);
        game.Do("wait 0.02");
        Assert.Equal(new[] { kept, boat, "LevelFailVideo" + video },
            new[] { "P1", "B1", "P2", "B2", "LevelFailVideo1", "LevelFailVideo2", "LevelFailVideo3", "LevelFailVideo4" }.Where(Game.Shown));
        Assert.All(new[] { "P1", "P2", "B1", "B2" }.Where(n => n != kept && n != boat), n => Assert.Null(Game.Find(n)));
        foreach (string paint in new[] { boat + "Paint", "Boat" + boat.Substring(1) + "Texture" }) {
            Material material = Game.Get<Renderer>(paint).material;
            Assert.Equal((texture, green), (material.mainTexture?.name, material.color.g));
        }
        Assert.Equal(Game.Find(kept).transform, Game.Get<MapCanvasController>("MiniMap").playerTransform);
    }

    [Fact]
    public void ControlButtonsSwitchPanelsAndSteeringSettings() {
        using Game game = Level(2);
        game.Do("click TruckSwitchManager toggleControls");
        Assert.True(!Game.Shown("SteeringPanel") && Game.Shown("ButtonsPanel"));
        game.Do("click TruckSwitchManager toggleControls");
        Assert.True(Game.Shown("SteeringPanel") && !Game.Shown("ButtonsPanel"));
        game.Do("click TruckSwitchManager useStreeingNow");
        Assert.True(!Game.Shown("SteeringPanel") && !Game.Shown("ButtonsPanel") && Game.Shown("TiltPanel"));
        game.Do("click TruckSwitchManager useTiltNow");
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering && !RCC_Settings.Instance.useSteeringWheelForSteering);
        game.Do("click TruckSwitchManager useBTNnow");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering || RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void ObjectiveTimerPauseAndTimesUp() {
        using Game game = Level(0);
        game.Do("wait 1");
        Assert.Equal(new CymeVoStudio().levelObjectives[0], Text("ObjectiveText"));
        Assert.True(Game.Shown("ObjectiveMenu") && TimeManager.isTimerPaused);
        Assert.Equal(0.1f, Time.timeScale);
        game.Do("click GameManager readForGame", "wait 10");
        Assert.Contains(Text("TimeText"), new[] { "00:01:50", "00:01:49" });
        Assert.Contains("Ad: interstitial", game.Do("click GameManager pauseGame", "wait 5"));
        Assert.True(Game.Shown("PauseMenu") && TimeManager.isTimerPaused);
        Assert.Contains(Text("TimeText"), new[] { "00:01:50", "00:01:49" });
        game.Do("click GameManager resumeGame", "wait 109");
        Assert.Equal((1f, false), (Time.timeScale, Game.Shown("PauseMenu")));
        Assert.NotEqual("Time's UP", Text("TimeText"));
        Assert.Contains("Ad: interstitial", game.Do("wait 2"));
        Assert.Equal(("Time's UP", true), (Text("TimeText"), Game.Shown("TimesUpMenu")));
        game.Do("click GameManager oppnentWon");
        Assert.Equal(0.3f, Time.timeScale);
        Assert.Contains("Sound: levelCompleteSound", game.Do("click GameManager playLevelCompleteSounds"));
        game.Do("click GameManager restartGame");
        Assert.Equal("loading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DestinationShowsTheObjectiveThenCompletesTheLevelOnThePlayersEntry() {
        using Game game = Level(2);
        game.Do("wait 6.9");
        Assert.True(Game.Shown("ObjectiveMenu"));
        game.Do("wait 0.2", "enter Destination3 Shot1");
        Assert.Equal((1f, false, false), (Time.timeScale, Game.Shown("ObjectiveMenu"), TimeManager.isTimerPaused));
        Assert.True(Game.Shown("RccCamera") && !Game.Shown("Destination3Camera"));
        game.Do("enter Destination3 Player");
        Assert.True(!Game.Shown("RccCamera") && Game.Shown("Destination3Camera"));
        game.Do("wait 1.02");
        Assert.True(Game.Get<Rigidbody>("Player").isKinematic);
        Assert.False(Game.Shown("LevelCompleteMenu"));
        game.Do("wait 6");
        Assert.Equal(("Cash Earned 1000", 1000), (Text("CashEarned"), PlayerPrefs.GetInt("playerCash")));
        Assert.True(Game.Shown("Star1") && Game.Shown("Star2") && Game.Shown("Star3"));
        Assert.Equal((3, 1), (PlayerPrefs.GetInt("levelThreeStars"), PlayerPrefs.GetInt("levelFour")));
        game.Do("click GameManager oppnentWon");
        Assert.Equal(0.2f, Time.timeScale);
        game.Do("click GameManager nextLevel", "wait 0.02");
        Assert.True(Game.Get<Button>("Level4Button").interactable);
        Assert.False(Game.Get<Button>("Level5Button").interactable);
    }

    [Fact]
    public void StarsFollowTheTimeLeftAndACollisionCompletesOnceAndStopsTheTimer() {
        using Game game = Level(2);
        game.Do("wait 7.1");
        foreach ((float left, int stars) in new[] { (60.5f, 3), (60f, 2), (20.5f, 2), (20f, 1) }) {
            TimeManager.maxTime = left;
            Assert.Equal(stars, Game.Get<TimeManager>("TimeManager").givingStars());
        }
        // 20 s left take 100 s at the completion menu's time scale of 0.2.
        game.Do("hit Destination3 Player", "hit Destination3 Player", "wait 101");
        Assert.Equal((1, 1000), (PlayerPrefs.GetInt("levelThreeStars"), PlayerPrefs.GetInt("playerCash")));
        Assert.True(Game.Shown("LevelCompleteMenu") && !Game.Shown("TimesUpMenu"));
        game.Do("click TimeManager updatePlayerCash 500");
        Assert.Equal(1500, PlayerPrefs.GetInt("playerCash"));
        game.Do("click GameManager backToMain");
        Assert.Equal("startMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CheckpointClearsTheSharksAndShowsTheNextDestination() {
        using Game game = Level(1);
        game.Do("wait 7.1", "enter Checkpoint Player", "wait 0.02");
        Assert.Null(Game.Find("Shark1") ?? Game.Find("Shark2"));
        Assert.True(Game.Shown("CheckpointCamera") && !Game.Shown("RccCamera"));
        game.Do("wait 1");
        Assert.True(Game.Get<Rigidbody>("Player").isKinematic);
        Assert.False(Game.Shown("Destination2"));
        game.Do("wait 2");
        Assert.False(Game.Get<Rigidbody>("Player").isKinematic);
        Assert.True(Game.Shown("Destination2") && Game.Shown("RccCamera") && !Game.Shown("CheckpointCamera"));
        // The next destination's objective slows time to 0.1 for 0.7 s, so 5 s of game time take 11.3 s.
        game.Do("wait 11.2");
        Assert.NotNull(Game.Find("Checkpoint"));
        game.Do("wait 0.2");
        Assert.Null(Game.Find("Checkpoint"));
    }

    [Fact]
    public void FireKillsSharksOnceEachAndAllKilledCompletesTheLevel() {
        using Game game = Level(1);
        game.Do("wait 7.1", "enter Shark1 Shot1");
        VisitorChasingShark shark = Game.Get<VisitorChasingShark>("Shark1");
        Assert.False(Game.Get<BoxCollider>("Shark1").enabled || Game.Get<SWS.splineMove>("Shark1").enabled);
        Assert.True(shark.animator.GetBool("isDead") && !shark.animator.GetBool("isSwiming"));
        Assert.Equal(("1", "Fire"), (Text("SharkCounterText"), Game.Find("Shot1").tag));
        game.Do("enter Shark2 Shot1", "place Shark1 5 0 5", "wait 0.02");
        Assert.Equal((1, Vector3.zero), (SharkCounter.Counter, At("Shark1")));
        game.Do("wait 4.98");
        Assert.Null(Game.Find("Shark1"));
        game.Do("enter Shark2 Shot2", "wait 0.02");
        Assert.Equal("2", Text("SharkCounterText"));
        Assert.True(Game.Shown("LevelComplete"));
        game.Do("wait 7.4");
        Assert.False(Game.Shown("LevelCompleteMenu"));
        Assert.Contains("Ad: interstitial", game.Do("wait 0.1"));
        Assert.Equal((true, 1), (Game.Shown("LevelCompleteMenu"), PlayerPrefs.GetInt("levelThere")));
    }

    [Fact]
    public void SharkTouchingThePlayerRunsTheFailureVideoThenTheFailedMenu() {
        using Game game = Level(1, 1);
        game.Do("wait 7.1");
        Vector3 player = At("Player");
        game.Do("enter Shark1 Player", "wait 0.02");
        Assert.Null(Game.Find("Shark1"));
        Assert.True(Game.Shown("FailDummy2") && Game.Shown("FailVideo2A"));
        Assert.Equal(player, At("FailDummy2"));
        Assert.False(Game.Shown("Player") || Game.Shown("B1") || Game.Shown("RccCamera"));
        game.Do("wait 1.7");
        Assert.True(Game.Shown("FailVideo2B") && !Game.Shown("FailVideo2A"));
        game.Do("wait 6.9");
        Assert.False(Game.Shown("LevelFailedMenu"));
        Assert.Contains("Ad: interstitial", game.Do("wait 0.1"));
        Assert.True(Game.Shown("LevelFailedMenu") && Game.Shown("RccCamera"));
        Assert.Null(Game.Find("FailedVideoPlayer2"));
    }

    [Fact]
    public void LevelOneAttackPlaysItsVideosThenShowsTheSharksAndNextDestination() {
        using Game game = Level(0);
        game.Do("click GameManager readForGame", "enter AttackZone Shot1", "wait 3");
        Assert.True(Game.Shown("Player") && !Game.Shown("AttackVideo1"));
        game.Do("place Player 30 0 40", "enter AttackZone Player", "wait 2.02");
        Assert.True(Game.Shown("Dummy") && Game.Shown("AttackVideo1") && !Game.Shown("Player") && !Game.Shown("RccCamera"));
        Assert.Equal(At("Player"), At("Dummy"));
        string[] videos = Enumerable.Range(1, 6).Select(v => "AttackVideo" + v).ToArray();
        foreach ((double wait, string[] shown) in new[] { (2.0, new[] { "AttackVideo2" }), (7.0, new[] { "AttackVideo3" }), (1.5, new[] { "AttackVideo4" }), (2.0, new[] { "AttackVideo5" }), (2.0, new[] { "AttackVideo6" }) }) {
            game.Do("wait " + wait);
            Assert.Equal(shown, videos.Where(Game.Shown));
        }
        Assert.True(Game.Shown("Player") && Game.Shown("RccCamera") && Game.Shown("Destination1") && !Game.Shown("Girl"));
        Assert.Equal(new Vector3(30, 0, 40), At("Destination1"));
        game.Do("wait 7.1", "wait 2");
        Assert.Null(Game.Find("Dummy"));
        Assert.False(Game.Shown("DangerImage") || Game.Shown("AttackShark1"));
        game.Do("wait 3");
        Assert.True(Game.Shown("DangerImage") && Game.Shown("AttackShark1") && Game.Shown("AttackShark2"));
        game.Do("wait 3");
        Assert.Null(Game.Find("AttackZone"));
        Assert.False(Game.Shown("DangerImage") || Game.Shown("AttackVideo6"));
    }

    [Fact]
    public void MapSuspensionResetAndGizmosFollowTheScene() {
        using Game game = Level(2);
        game.Do("wait 0.02", "place Player 0 0 0 90", "place Wheel 0 1 0", "wait 0.02");
        Assert.Equal(270, Game.Find("MapArrow").transform.eulerAngles.z);
        Assert.Equal(50, Game.Get<InnerMap>("InnerMap").getMapRadius());
        Assert.Equal(1.32f, Game.Find("Suspension").transform.localPosition.y, 4);
        string drawn = game.Do("gizmos");
        Assert.Contains("DrawCube at (0.00, 0.00, 50.00) size (10.00, 2.00, 10.00) RGBA(1.000, 0.000, 0.000, 0.250)", drawn);
        Assert.Contains("DrawCube at (0.00, 0.00, 100.00) size (10.00, 2.00, 20.00)", drawn);
        Assert.Contains("DrawSphere at (0.00, 0.00, 0.00) radius 0.06 RGBA(1.000, 0.000, 0.000, 1.000)", drawn);
        GameObject player = Game.Find("Player");
        Assert.Contains("Scene loaded: gamePlay (6)", game.Do("key R"));
        Assert.False(player);
        Assert.NotNull(Game.Find("Player"));
    }
}
