/*
 * Builds the level scene in code. GameManager, TimeManager and PlayerPositionManager are created
 * first and wired to each other and to CymeVoStudio; the canvas menus, the player with its
 * vehicles, boats and weapons, ten start points and ten groups of level items follow.
 * Level-specific objects then go into their group: the attack for level one, the checkpoint,
 * sharks and counter for level two, and one destination for each of levels three to ten. Objects
 * made with active false start inactive. Fields are assigned directly where they can be, and by
 * name through Wire for numbered fields.
 */
using SWS;
using UltimateSurvival;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
    /// <summary>
    /// The level scene: level one holds the shark attack, level two the checkpoint and the sharks
    /// to kill, levels three to ten a destination each.
    /// </summary>
    static void GamePlay() {
        // Adds the UIData object that this scene shares with the menu scenes.
        Ads();
        CymeVoStudio studio = Obj("CymeVoStudio").AddComponent<CymeVoStudio>();
        GameObject canvas = Obj("Canvas");
        GameObject rccCanvas = Obj("RccCanvas", canvas);
        GameObject rccCamera = Obj("RccCamera");

        GameManager game = Obj("GameManager").AddComponent<GameManager>();
        TimeManager timer = Obj("TimeManager").AddComponent<TimeManager>();
        PlayerPositionManager positions = Obj("PlayerPositionManager").AddComponent<PlayerPositionManager>();
        // A chained assignment, so GameManager and TimeManager hold the same CymeVoStudio.
        game.mCymeVo = timer.mCymeVo = studio;
        game.mTimeManager = timer;
        game.mPlayerPosManager = positions;
        // Both managers point back to the one GameManager.
        timer.mGameManager = positions.mGameManager = game;
        game.mAudioSource = game.gameObject.AddComponent<AudioSource>();
        // The clips carry only a name, and AudioSource.PlayOneShot prints that name, for example
        // "Sound: bgMusic".
        game.bgMusic = new AudioClip { name = "bgMusic" };
        game.levelCompleteSound = new AudioClip { name = "levelCompleteSound" };
        game.pauseMenu = Obj("PauseMenu", canvas);
        game.levelFailedMenu = Obj("LevelFailedMenu", canvas);
        game.levelCompleteMenu = Obj("LevelCompleteMenu", canvas);
        game.timesUp = Obj("TimesUpMenu", canvas);
        game.objectiveMenu = Obj("ObjectiveMenu", canvas);
        game.objText = Label("ObjectiveText", game.objectiveMenu);
        game.cashEarn = Label("CashEarned", game.levelCompleteMenu);
        // Star1 to Star3 under the level complete menu, at array indices 0 to 2.
        game.onStars = Many(3, i => Obj("Star" + (i + 1), game.levelCompleteMenu));
        // The starting text reads two minutes, the same 120 seconds that CymeVoStudio gives each
        // level.
        timer.timeText = Label("TimeText", canvas, "00:02:00");

        // The player is child 0 of its holder, with both vehicles and boats on board.
        positions.playerHolder = Obj("PlayerHolder");
        // Tagged Player, the tag that the checkpoint and every destination are given below.
        GameObject player = Obj("Player", positions.playerHolder, true, "Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        // Roots, not children of a level group; the level one attack receives the same two
        // objects.
        positions.Girl = Obj("Girl", null, false);
        positions.Boy = Obj("Boy", null, false);
        positions.blockOut = Obj("BlockOut", canvas, false);
        positions.boatToManBtn = Obj("BoatToManBtn", canvas, false);
        // A single Text: its GameObject goes to PlayerPositionManager, and the component itself
        // goes to SharkCounter.
        Text sharkCounterText = Label("SharkCounterText", canvas, "0", false);
        positions.SharkCounterText = sharkCounterText.gameObject;
        // Start point i sits at x = 100 * (i + 1) facing yaw 90, so index 2 is Start3 at (300, 0,
        // 10).
        positions.playerPositions = Many(10, i => {
            GameObject start = Obj("Start" + (i + 1));
            start.transform.localPosition = new Vector3(100 * (i + 1), 0, 10);
            start.transform.localRotation = Quaternion.Euler(0, 90, 0);
            return start;
        });
        // Level1Items to Level10Items, all inactive; index i holds level i + 1.
        positions.levelItems = Many(10, i => Obj("Level" + (i + 1) + "Items", null, false));

        TruckSwitchManager trucks = Obj("TruckSwitchManager").AddComponent<TruckSwitchManager>();
        trucks.P1 = Obj("P1", player, false);
        trucks.P2 = Obj("P2", player, false);
        trucks.B1 = Boat("B1", player);
        trucks.B2 = Boat("B2", player);
        // The Renderer is added only so that the same GameObject can be stored.
        trucks.boat1Texture = Obj("Boat1Texture", canvas).AddComponent<Renderer>().gameObject;
        trucks.boat2Texture = Obj("Boat2Texture", canvas).AddComponent<Renderer>().gameObject;
        trucks.P1Texture = new Texture2D { name = "P1Texture" };
        trucks.P2Texture = new Texture2D { name = "P2Texture" };
        // The field names are those of TruckSwitchManager; only the steering panel starts active.
        trucks.streeing = Obj("SteeringPanel", rccCanvas);
        trucks.btns = Obj("ButtonsPanel", rccCanvas, false);
        trucks.tlit = Obj("TiltPanel", rccCanvas, false);
        // Videos v = 1 to 4: a root tagged LevelFailVideo, with an inactive player holding three
        // video objects, which are active themselves but inactive in the hierarchy.
        for (int v = 1; v <= 4; v++) {
            GameObject video = Obj("LevelFailVideo" + v, null, false, "LevelFailVideo");
            LevelFailedVideoManager failed = Obj("FailedVideoPlayer" + v, video, false).AddComponent<LevelFailedVideoManager>();
            failed.Video1 = Obj("FailVideo" + v + "A", failed.gameObject);
            failed.Video2 = Obj("FailVideo" + v + "B", failed.gameObject);
            failed.Video3 = Obj("FailVideo" + v + "C", failed.gameObject);
            failed.dummyPlayer = Obj("FailDummy" + v, video, false);
            failed.mGameManager = game;
            failed.RccCamera = rccCamera;
            // Wire needs a public field named levelFailedVideo1 to levelFailedVideo4 on
            // TruckSwitchManager.
            Wire(trucks, "levelFailedVideo" + v, video);
        }

        GameObject map = Obj("MiniMap", canvas);
        trucks.Map = map.AddComponent<MapCanvasController>();
        InnerMap innerMap = Obj("InnerMap", map).AddComponent<InnerMap>();
        innerMap.InnerMapRect.sizeDelta = new Vector2(200, 100);
        Obj("MarkerGroup", innerMap.gameObject).AddComponent<MarkerGroup>();
        GameObject arrow = Obj("MapArrow", map);
        arrow.AddComponent<Image>();
        // The arrow also gets an Image, and MapCanvasController rotates it through mapArrow.
        trucks.Map.mapArrow = arrow.AddComponent<MapArrow>();

        WeapomSwitchManager weapons = Obj("WeapomSwitchManager").AddComponent<WeapomSwitchManager>();
        // One inactive child of the player for each of the seven WeaponNames, and each is wired
        // into the field of the same name, for example Bow.
        foreach (string weapon in WeaponNames) Wire(weapons, weapon, Obj(weapon, player, false));

        // Level one: the shark attack, then its destination where the dummy stood.
        GameObject level = positions.levelItems[0];
        // From here on, level refers to Level1Items, index 0.
        Level1EnemyAttack attack = Obj("AttackZone", level).AddComponent<Level1EnemyAttack>();
        attack.gameObject.AddComponent<BoxCollider>();
        attack.RccCanvas = rccCanvas;
        attack.RccCamera = rccCamera;
        attack.Player = player;
        attack.dummyPlayer = Obj("Dummy", level, false);
        attack.mAudioSource = attack.gameObject.AddComponent<AudioSource>();
        attack.FishDeadSound = new AudioClip { name = "FishDeadSound" };
        // Two sharks tagged Sharks; they are active themselves but sit under the inactive level
        // group.
        attack.SharkEnemy = Many(2, i => Obj("AttackShark" + (i + 1), level, true, "Sharks"));
        attack.DangerImage = Obj("DangerImage", canvas, false);
        attack.Girl = positions.Girl;
        attack.Boy = positions.Boy;
        // Fills fields Video1 to Video6 with inactive canvas objects.
        for (int k = 1; k <= 6; k++) Wire(attack, "Video" + k, Obj("AttackVideo" + k, canvas, false));
        // Destination1 starts inactive and is handed to the attack as its next target.
        attack.nextDestination = Destination("Destination1", level, rccCamera, game.objectiveMenu, false);

        // Level two: the checkpoint, the sharks and their counter.
        level = positions.levelItems[1];
        // Level2Items from here.
        MidDestination checkpoint = Obj("Checkpoint", level).AddComponent<MidDestination>();
        checkpoint.gameObject.AddComponent<BoxCollider>();
        checkpoint.carCamra = rccCamera;
        checkpoint.DestinationCamra = Obj("CheckpointCamera", level, false);
        // The checkpoint is its own destination object.
        checkpoint.Destination = checkpoint.gameObject;
        checkpoint.nextDestination = Destination("Destination2", level, rccCamera, game.objectiveMenu, false);
        checkpoint.Tag = "Player";
        checkpoint.objectiveMenu = game.objectiveMenu;
        SharkCounter counter = Obj("SharkCounter", level).AddComponent<SharkCounter>();
        // Matches the two sharks made below; CountSharks activates levelComplete once the static
        // Counter reaches 2.
        counter.sharksInLevel = 2;
        counter.counterText = sharkCounterText;
        counter.levelComplete = Obj("LevelComplete", level, false);
        counter.levelComplete.AddComponent<LevelComplete>();
        // Each shark holds itself as its Shark, along with an animator, a collider and a
        // splineMove.
        checkpoint.Enemies = Many(2, i => {
            GameObject shark = Obj("Shark" + (i + 1), level, true, "Sharks");
            VisitorChasingShark chaser = shark.AddComponent<VisitorChasingShark>();
            chaser.Shark = shark;
            chaser.animator = shark.AddComponent<Animator>();
            // Set before the scene starts, so the animator already holds the flag.
            chaser.animator.SetBool("isSwiming", true);
            shark.AddComponent<BoxCollider>();
            shark.AddComponent<splineMove>();
            return shark;
        });
        // i = 2 to 9 makes Destination3 to Destination10 in Level3Items to Level10Items; these are
        // created active, unlike the first two, and the return value is not used.
        for (int i = 2; i < 10; i++) Destination("Destination" + (i + 1), positions.levelItems[i], rccCamera, game.objectiveMenu, true);

        // Shot1 and Shot2 are roots tagged fire, each with a box collider.
        for (int i = 1; i <= 2; i++) Obj("Shot" + i, null, true, "fire").AddComponent<BoxCollider>();
        CymeVoeSuspension suspension = Obj("Suspension", player).AddComponent<CymeVoeSuspension>();
        suspension.wheel = Obj("Wheel", player);
        Obj("ResetScene").AddComponent<RCC_ResetScene>();
        RCC_AIBrakeZonesContainer zones = Obj("BrakeZones").AddComponent<RCC_AIBrakeZonesContainer>();
        for (int i = 1; i <= 2; i++) {
            GameObject zone = Obj("BrakeZone" + i, zones.gameObject);
            // Zone 1 sits at z 50 with size (10, 2, 10), and zone 2 at z 100 with size (10, 2,
            // 20); both are added to brakeZones in that order.
            zone.transform.localPosition = new Vector3(0, 0, 50 * i);
            zone.AddComponent<RCC_AIBrakeZone>();
            zone.AddComponent<BoxCollider>().size = new Vector3(10, 2, 10 * i);
            zones.brakeZones.Add(zone.transform);
        }
        Obj("Pivot").AddComponent<PivotDisplayer>();
    }

    /// <summary>A boat with the renderer its texture goes on as the child of its child.</summary>
    static GameObject Boat(string name, GameObject parent) {
        // Inactive and tagged Boat; Paint sits under Hull, which sits under the boat.
        GameObject boat = Obj(name, parent, false, "Boat");
        Obj(name + "Paint", Obj(name + "Hull", boat)).AddComponent<Renderer>();
        return boat;
    }

    static GameObject Destination(string name, GameObject level, GameObject carCamera, GameObject objectiveMenu, bool active) {
        // The active flag applies to the destination object; its camera below always starts
        // inactive.
        DestinationManager destination = Obj(name, level, active).AddComponent<DestinationManager>();
        destination.gameObject.AddComponent<BoxCollider>();
        destination.carCamra = carCamera;
        // The camera is a sibling under the level group, not a child of the destination.
        destination.DestinationCamra = Obj(name + "Camera", level, false);
        // Player is the tag given to the player object in GamePlay.
        destination.Tag = "Player";
        destination.objectiveMenu = objectiveMenu;
        return destination.gameObject;
    }
}
