/*
 * Tests the level scene's scripts one at a time. Each test makes only the objects a script needs,
 * sends Unity's messages to it by hand, and checks active flags, static fields, prefs and a
 * private field. Spawning, which loops until it finds a free point, runs on a task with a time
 * limit.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void OnlyTheSavedVehicleIsActiveAndAnUnknownOneFallsBackToTheFree()
    {
        foreach (int saved in new[] { 3, 9 })
        {
            PlayerPrefs.SetInt("selectCar", saved);
            selectedCar cars = Make("Cars").AddComponent<selectedCar>();
            GameObject[] vehicles = Enumerable.Range(0, 6).Select(i => Make("Vehicle" + i)).ToArray();
            cars.redCar = vehicles[0];
            cars.whiteCar = vehicles[1];
            cars.truck = vehicles[2];
            cars.redJeep = vehicles[3];
            cars.blueJeep = vehicles[4];
            cars.militaryJeep = vehicles[5];
            cars.gameObject.SendMessage("Start");
            // A saved 3 leaves only vehicles[3] on. A saved 9, past the six vehicles, leaves
            // vehicles[0] on instead.
            for (int i = 0; i < 6; i++) Assert.Equal(i == (saved == 3 ? 3 : 0), vehicles[i].activeSelf);
        }
    }

    [Fact]
    public void PauseReadsTheSoundPrefAndATouchGoesBackToTheMenu()
    {
        GameObject g = Make("Pause");
        g.AddComponent<AudioSource>();
        PauseMenuMenu pause = g.AddComponent<PauseMenuMenu>();
        pause.menu_tex = Textures();
        pause.menu = Button(g, pause.menu_tex);
        // With no sound key yet, the flag reads on; after sound is set to 1, it reads off.
        g.SendMessage("Start");
        Assert.True(Sound.is_Sound_On);
        PlayerPrefs.SetInt("sound", 1);
        g.SendMessage("Start");
        Assert.False(Sound.is_Sound_On);

        // A touch at 100, 100 misses the button and leaves the pause flag off.
        Touch(g, TouchPhase.Began, 100, 100);
        Assert.False(PauseMenuMenu.is_pause);
        Touch(g, TouchPhase.Began);
        Assert.True(PauseMenuMenu.is_pause);
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(pause.audio.isPlaying);
    }

    [Fact]
    public void ALapIsStoredInSecondsFromLeavingTheTrigger()
    {
        LapTime lap = Make("LapTrigger").AddComponent<LapTime>();
        FieldInfo lastLap = typeof(LapTime).GetField("Lastlap", BindingFlags.NonPublic | BindingFlags.Instance);
        Time.time = 30;
        lap.OnTriggerEnter(null);
        // With no exit before it, the stored lap is the entry time itself, 30.
        Assert.Equal(30, lastLap.GetValue(lap));

        Time.time = 10;
        lap.OnTriggerExit(null);
        Time.time = 90;
        lap.OnTriggerEnter(null);
        // Leaving at 10 and entering at 90 stores 90 − 10 = 80.
        Assert.Equal(80, lastLap.GetValue(lap));
    }

    [Fact]
    public void PickupsFillTheFreeSpawnPointsAndACollectedOneRespawns()
    {
        GameObject[] points = { Make("SpawnPoint0"), Make("SpawnPoint1") };
        foreach (GameObject point in points) point.tag = "SpawnPoint";
        GameObject controller = Make("Pickups");
        PickupController pickups = controller.AddComponent<PickupController>();
        pickups.pickupPrefab = Make("Battery");
        // Awake runs on a task with a 5 second limit, so a spawn loop that never ends fails the
        // test instead of hanging it.
        Assert.True(Task.Run(() => controller.SendMessage("Awake")).Wait(5000));

        // Single requires exactly one child per point, so each free point got one pickup, named
        // after its point's index.
        GameObject[] spawned = points.Select(p => GameObject.scene.Single(g => g.transform.parent == p.transform)).ToArray();
        Assert.Equal(new[] { "0", "1" }, spawned.Select(g => g.name));

        // Spawning loops until it finds a free point: with every point taken, the respawn ends only if
        // the collected pickup's point was freed.
        Assert.True(Task.Run(() => pickups.Collected(spawned[1])).Wait(5000));
        Assert.Equal(1, BatteryCollect.charge);
        Assert.DoesNotContain(spawned[1], GameObject.scene);
        // The respawn lands on point 1, the only free point once its pickup is gone.
        Assert.Equal("1", GameObject.scene.Single(g => g.transform.parent == points[1].transform).name);

        PickupMessage message = Make("MessageTrigger").AddComponent<PickupMessage>();
        message.prefabText = Make("PickupText");
        message.gameObject.SendMessage("OnTriggerEnter");
        // Instantiate names each copy with "(Clone)" appended.
        Assert.Contains(GameObject.scene, g => g.name == "PickupText(Clone)");
    }

    [Fact]
    public void ShiftOrTheCameraButtonTogglesOverheadView()
    {
        GameObject camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        SmoothFollow follow = camera.AddComponent<SmoothFollow>();
        test view = Make("CameraButton").AddComponent<test>();
        view.playerCar = Make("Hummer");
        view.playerCar.transform.position = new Vector3(0, 5, 0);
        view.my = Make("Target");
        view.my.transform.position = new Vector3(3, 0, 4);
        view.gameObject.SendMessage("Start");

        // Shift narrows the view to 15, switches SmoothFollow off and puts the camera at height 65
        // over the target's x and z, 3 and 4.
        Key(view.gameObject, KeyCode.LeftShift);
        Assert.Equal(15, Camera.main.fieldOfView);
        Assert.False(follow.enabled);
        Assert.Equal((3f, 65f, 4f), (camera.transform.position.x, camera.transform.position.y, camera.transform.position.z));

        // The button method is followed by an Update before the checks. Together they bring back a
        // field of view of 80 and switch following back on.
        view.cameraButtonMethod();
        view.gameObject.SendMessage("Update");
        Assert.Equal(80, Camera.main.fieldOfView);
        Assert.True(follow.enabled);
    }

    [Fact]
    public void ATouchOnTheButtonIsLogged()
    {
        GameObject button = Make("LeftButton");
        button.AddComponent<OnTouchDown>();
        Assert.Contains("You touched the left button", Log(() => button.SendMessage("OnMouseDown")));
    }
}
