/*
 * Assembles a complete truck level inside one Player.Load callback and keeps each main component
 * in a public field, so Program or a test can drive and inspect it. Load returns its TruckScene at
 * once, but the fields are only filled when the callback runs. The optional extra step runs last
 * inside that callback, after every part is wired. Body, Point and Child build the objects, and
 * Enter, Exit and Hit hand components the physics messages an engine would send.
 */
using UnityEngine;

// The truck level as its scene would hold it, built in code for the engine stand-in (no scene
// files exist). Materials and clips are blank placeholders.
public class TruckScene
{
	public GameController game;
	public GameGUIController gui;
	public TruckCamera cam;
	public Level level;
	public GameObject truck;
	public CarUtil car;
	public JCar jcar;
	public BabyLauncher launcher;
	public CargoTrigger cargo;
	public CarFlip flip;
	public ImmigrantManager manager;
	public Immigrant[] immigrants;
	public Flag flag;
	public Countdown countdown;
	public LevelTimer timer;
	public Material[] skins;

	/// <summary>
	/// Example: Mats("baby", 9) gives materials named baby0 to baby8, each taken from
	/// Player.Material.
	/// </summary>
	public static Material[] Mats(string prefix, int count)
	{
		Material[] mats = new Material[count];
		for(int i = 0; i < count; i++)
			mats[i] = Player.Material(prefix + i);
		return mats;
	}

	/// <summary>
	/// Each clip is 4410 samples of one channel at 44100 Hz, so 0.1 s long, and it is not streamed.
	/// </summary>
	public static AudioClip[] Clips(string prefix, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for(int i = 0; i < count; i++)
			clips[i] = AudioClip.Create(prefix + i, 4410, 1, 44100, false);
		return clips;
	}

	/// <summary>
	/// The position is a world position, and the renderer gets a material named after the object.
	/// </summary>
	public static GameObject Body(string name, string tag, int layer, Transform parent, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.layer = layer;
		go.transform.parent = parent;
		go.transform.position = position;
		go.AddComponent<Rigidbody>();
		go.AddComponent<BoxCollider>();
		go.AddComponent<Renderer>().sharedMaterial = Player.Material(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// With a null parent, as for the flag's cloth and top points, the local position is a world
	/// position.
	/// </summary>
	static Transform Point(string name, Transform parent, Vector3 localPosition)
	{
		Transform t = new GameObject(name).transform;
		t.parent = parent;
		t.localPosition = localPosition;
		return t;
	}

	static T Child<T>(string name, Transform parent, Vector3 localPosition) where T : Component
	{
		return Point(name, parent, localPosition).gameObject.AddComponent<T>();
	}

	// Loads the level; more adds what a test needs to the same scene.
	public static TruckScene Load(System.Action<TruckScene> more = null)
	{
		TruckScene s = new TruckScene();
		Player.Load(() => {
			s.game = new GameObject("GameController").AddComponent<GameController>();
			s.game.immigrantMats = new Material[] { Player.Material("imm_012"), Player.Material("imm_345"), Player.Material("imm_678") };
			s.gui = new GameObject("GameGUI").AddComponent<GameGUIController>();
			// The flip menu starts hidden; Program's last log shows whether the level turned it
			// on.
			s.gui.carFlipMenu = new GameObject("CarFlipMenu");
			s.gui.carFlipMenu.SetActive(false);
			s.gui.bubbleText = Child<TextMesh>("BubbleText", s.gui.transform, Vector3.zero);
			s.gui.hornT = Point("Horn", s.gui.transform, Vector3.zero);
			s.game.guiCtrl = s.gui;

			s.level = new GameObject("Level").AddComponent<Level>();
			s.level.levelnum = 1;
			// Three babies; they start at x 20, and the flag root sits at x 200, y 10.
			s.level.babiesPerLevel = 3;
			s.level.baby_start_position = new Vector3(20f, 0f, 0f);
			s.level.flag_root_position = new Vector3(200f, 10f, 0f);

			// The truck starts at x 0 on the car layer, 200 short of the flag.
			s.truck = Body("Truck", "Truck", Layers.carLayer, s.level.transform, new Vector3(0f, 2f, 0f));
			// Four truck skins, with index 0 worn at the start; CarUtil gets the same array.
			s.skins = new Material[] { Player.Material("truck0"), Player.Material("truck1"), Player.Material("truck2"), Player.Material("acid_pony") };
			s.truck.renderer.sharedMaterial = s.skins[0];
			s.car = s.truck.AddComponent<CarUtil>();
			s.car.carMats = s.skins;
			s.car.carHornSound = AudioClip.Create("horn", 4410, 1, 44100, false);
			s.car.rainbowTrail = Child<TrailRenderer>("RainbowTrail", s.truck.transform, Vector3.zero);
			s.car.rainbowTrail.sharedMaterial = Player.Material("rainbow");
			s.jcar = s.truck.AddComponent<JCar>();
			// Wheels 0 and 1 sit at x 2 and wheels 2 and 3 at x −2; even indices are at z 1, odd
			// ones at z −1, all at y −1.
			for(int i = 0; i < 4; i++)
			{
				WheelCollider wheel = Child<WheelCollider>("Wheel" + i, s.truck.transform, new Vector3(i < 2 ? 2f : -2f, -1f, i % 2 == 0 ? 1f : -1f));
				// This indexing needs JCar to already hold at least four wheel entries.
				s.jcar.wheels[i].col = wheel;
				s.jcar.wheels[i].go = wheel.gameObject;
				// Each wheel also gets a separate rest point at the collider's starting local
				// position.
				s.jcar.wheels[i].transform = Point("WheelRest" + i, s.truck.transform, wheel.transform.localPosition);
			}
			s.jcar.wheelFR = s.jcar.wheels[0].transform;
			s.jcar.wheelBR = s.jcar.wheels[1].transform;

			GameObject baby = Player.Prefab("Baby");
			baby.tag = "Baby";
			baby.layer = Layers.immigrantLayer;
			baby.AddComponent<Rigidbody>();
			baby.AddComponent<BoxCollider>();
			baby.AddComponent<Renderer>();
			baby.AddComponent<AudioSource>();
			Baby babyScript = baby.AddComponent<Baby>();
			babyScript.babyMats = Mats("baby", 9);
			babyScript.snuggleMats = Mats("snuggle", 9);
			babyScript.bronyMats = Mats("brony", 9);
			s.launcher = s.truck.AddComponent<BabyLauncher>();
			s.launcher.babyPrefab = baby;
			// One baby skin per truck skin: s.skins.Length is 4, so the skins are babySkin0 to
			// babySkin3.
			s.launcher.babyMaterials = Mats("babySkin", s.skins.Length);
			s.launcher.carRigidbody = s.truck.rigidbody;

			// A 6 × 4 × 3 trigger box centred 6 behind and 3 above the truck's origin.
			BoxCollider cargoBox = Child<BoxCollider>("Cargo", s.truck.transform, new Vector3(-6f, 3f, 0f));
			cargoBox.isTrigger = true;
			cargoBox.size = new Vector3(6f, 4f, 3f);
			cargoBox.gameObject.layer = Layers.cargoTriggerLayer;
			s.cargo = cargoBox.gameObject.AddComponent<CargoTrigger>();
			s.launcher.cargoTrigger = s.cargo;
			s.flip = Child<CarFlip>("FlipTrigger", s.truck.transform, new Vector3(0f, 2f, 0f));

			GameObject camera = new GameObject("Main Camera");
			// The MainCamera tag lets Camera.main find this camera.
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			// TruckCamera keeps its own z, so the camera follows the truck's x and y from z −30.
			camera.transform.position = new Vector3(0f, 2f, -30f);
			s.cam = camera.AddComponent<TruckCamera>();
			// Both targets are the truck, so ResetCamSettings brings the camera back to it.
			s.cam.target = s.cam.defaultTarget = s.truck.transform;
			s.game.gameCamScript = s.cam;

			s.manager = new GameObject("ImmigrantManager").AddComponent<ImmigrantManager>();
			s.manager.immigrantSounds = s.manager.gameObject.AddComponent<ImmigrantSounds>();
			s.manager.immigrantSounds.screamClips = Clips("scream", 5);
			s.manager.immigrantSounds.babyScreamClips = Clips("babyScream", 5);
			s.manager.animalSounds = s.manager.gameObject.AddComponent<AnimalSounds>();
			s.manager.animalSounds.screamClipsSnuggle = Clips("animalScream", 5);
			s.manager.animalSounds.babyScreamClipsSnuggle = Clips("animalBabyScream", 5);
			s.immigrants = new Immigrant[3];
			for(int i = 0; i < s.immigrants.Length; i++)
			{
				// The immigrants stand unparented at x 40, 70 and 100, y 1; Program's thresholds
				// of 40 and 70 match the first two.
				s.immigrants[i] = Body("Immigrant" + i, "Immigrant", Layers.immigrantLayer, null, new Vector3(40f + 30f * i, 1f, 0f)).AddComponent<Immigrant>();
				s.immigrants[i].audioIdx = i;
			}

			s.flag = new GameObject("Flag").AddComponent<Flag>();
			s.flag.transform.position = s.level.flag_root_position;
			s.flag.flagPoleRenderer = s.flag.gameObject.AddComponent<Renderer>();
			s.flag.transform.localScale = new Vector3(1f, 20f, 1f);
			// The cloth starts at the flag root (y 10), and the top point is 30 higher, at y 40.
			s.flag.flagT = Point("FlagCloth", null, s.level.flag_root_position);
			s.flag.maxFlagHeightTransform = Point("FlagTop", null, s.level.flag_root_position + new Vector3(0f, 30f, 0f));
			s.flag.fireworkSpawner = Child<FireworkSpawner>("Fireworks", s.flag.transform, Vector3.zero);
			s.flag.fireworkSpawner.explosions = new GameObject[] { Player.Prefab("Burst") };
			s.flag.fireworkSpawner.range = 10f;

			// The game controller and the countdown share this one LevelTimer, so both act on the
			// same clock.
			s.timer = s.game.gameObject.AddComponent<LevelTimer>();
			s.game.levelTimer = s.timer;
			s.countdown = new GameObject("Countdown").AddComponent<Countdown>();
			s.countdown.gameObject.AddComponent<AudioSource>();
			s.countdown.countdownNumberPrefabs = new GameObject[] { Player.Prefab("1"), Player.Prefab("2"), Player.Prefab("3") };
			s.countdown.goPrefab = Player.Prefab("Go");
			s.countdown.levelTimer = s.timer;
			s.countdown.beep1 = AudioClip.Create("beep1", 4410, 1, 44100, false);
			s.countdown.beep2 = AudioClip.Create("beep2", 4410, 1, 44100, false);

			if(more != null)
				more(s);
		});
		return s;
	}

	// Physics' part: a trigger or collision message from other to the target's components.
	public static void Enter(Component target, Component other) { target.SendMessage("OnTriggerEnter", other.collider); }
	/// <summary>
	/// SendMessage reaches each script on the target's object that has the named method; other
	/// needs a collider, as every Body object has.
	/// </summary>
	public static void Exit(Component target, Component other) { target.SendMessage("OnTriggerExit", other.collider); }
	public static void Hit(Component target, GameObject other, Vector3 relativeVelocity)
	{
		// The Collision comes from Player.Hit for other at relativeVelocity; Program passes the
		// truck's 25 along x.
		target.SendMessage("OnCollisionEnter", Player.Hit(other, relativeVelocity));
	}
}
