// The shooting range as the engine would load it from the scene: every script of src/ on its object, its fields set
// as an inspector would set them; clips and sounds are named placeholders. The example and the tests load it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
	public GameObject Player, Camera, Holder, Rifle, Pistol, Scope, Hologram, ScopeCamera, Text, Marker, Enemy, Showcase, Info;
	public GameObject[] Floor;
	public TargetHealt[] Targets;
	public Healt EnemyHealt;
	/// <summary>
	/// Every settable static field of the game's assembly, with its value at the first Load. Values
	/// go back as they are, so a static holding an object gets that same object again.
	/// </summary>
	static Dictionary<FieldInfo, object> statics;

	/// <summary>
	/// The parent is set before the position, so at is relative to the parent; with no parent it is
	/// the world position.
	/// </summary>
	static GameObject Make(string name, GameObject parent, Vector3 at, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.localPosition = at;
		return g;
	}

	/// <summary>
	/// A root object with an axis-aligned box collider as large as localScale: size (4, 1, 4) at y
	/// -0.5 spans y -1 to 0.
	/// </summary>
	static GameObject Box(string name, Vector3 at, Vector3 size, string tag = "Untagged", bool trigger = false)
	{
		var g = Make(name, null, at, tag);
		g.transform.localScale = size;
		g.AddComponent<BoxCollider>().isTrigger = trigger;
		return g;
	}

	/// <summary>
	/// Returns the component already there or adds one, so two calls for one type share it.
	/// </summary>
	static T With<T>(GameObject g) where T : Component, new() => g.GetComponent<T>() ?? g.AddComponent<T>();

	// One clip set of a surface: MoveSound1 of "Metal" is the clip "MetalMove1", JumpSound "MetalJump".
	static T Clips<T>(string surface) where T : new()
	{
		var set = new T();
		foreach (var f in typeof(T).GetFields()) f.SetValue(set, new AudioClip(surface + f.Name.Replace("Sound", "")));
		return set;
	}

	/// <summary>
	/// Inactive, so Find and FindGameObjectWithTag pass over it; Instantiate makes each copy
	/// active.
	/// </summary>
	static GameObject Prefab(string name)
	{
		var g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	public static Scene Load(int seed = 1)
	{
		// A new load starts from the scripts' static fields as they were when the program began.
		var fields = typeof(Gun).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly);
		statics ??= fields.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var s in statics) s.Key.SetValue(null, s.Value);
		// This comes before anything is built, as each GameObject registers itself with StandIn
		// when constructed; the seed makes Random draw the same numbers on every Load.
		StandIn.Reset();
		Random.InitState(seed);
		var scene = new Scene();

		// Prefabs, only copied.
		var impact = new Dictionary<string, GameObject>();
		// Six prefabs, one per surface and one for blood; only Blood gets Just and clips.
		foreach (var name in new[] { "Rock", "Metal", "Wood", "Dirt", "Water", "Blood" })
			With<BloodParticleDestroy>(impact[name] = Prefab(name));
		var blood = impact["Blood"].GetComponent<BloodParticleDestroy>();
		blood.Just = true;
		blood.Blood1 = new AudioClip("Blood1"); blood.Blood2 = new AudioClip("Blood2"); blood.Blood3 = new AudioClip("Blood3");
		// The tracer's collider is a trigger, and Raycast passes over triggers, so shots never hit
		// a flying tracer.
		var tracer = Prefab("Ray");
		tracer.transform.localScale = new Vector3(0.1f, 0.1f, 0.5f);
		With<Rigidbody>(tracer).useGravity = false;
		With<BoxCollider>(tracer).isTrigger = true;
		With<LightDestroyBullet>(tracer);
		var shell = Prefab("Shell");
		With<Rigidbody>(shell);
		With<DiffirentRotateStartToBullet>(shell);
		var death = Prefab("Death");

		// The player.
		var player = scene.Player = Make("Player", null, new Vector3(0, 1, 0), "Player");
		With<CharacterController>(player).height = 2;
		var sound = Make("Sound", player, Vector3.zero);
		With<AudioSource>(sound);
		var steps = With<SoundMove>(sound);
		steps.Fps = player;
		steps.RockSounds = Clips<Roc>("Rock"); steps.MetalSounds = Clips<Met>("Metal"); steps.DirtSounds = Clips<Dir>("Dirt");
		steps.WoodSounds = Clips<Woo>("Wood"); steps.WaterSounds = Clips<Wat>("Water");
		// Recoil is 0.6 above the player's origin and holds the camera, so the eye is at y 1.6.
		var recoil = Make("Recoil", player, new Vector3(0, 0.6f, 0));
		With<Recoil>(recoil);
		var camera = scene.Camera = Make("Main Camera", recoil, Vector3.zero, "MainCamera");
		With<UnityEngine.Camera>(camera);
		With<SimpleSmoothMouseLook>(camera);
		With<AimSpeed>(camera);
		With<Zoom>(camera);
		With<AimEffect>(camera);
		With<Vignetting>(camera).intensity = 9;
		With<DepthOfField34>(camera);
		var bullets = With<ShootGunBullet>(camera);
		bullets.RayForce = 1000;
		bullets.Particles = new Objb { Rock = impact["Rock"], Metal = impact["Metal"], Wood = impact["Wood"], Dirt = impact["Dirt"], Water = impact["Water"], Blood = impact["Blood"], Ray = tracer };
		With<Animation>(camera);
		With<HideCursor>(camera);
		With<Crouch>(player).mainCamera = camera;

		// The gun holder: each pivot plays its own clips.
		var holder = scene.Holder = Make("Holder", camera, Vector3.zero);
		With<Animation>(holder);
		With<Move>(holder).Fps = player;
		var changer = With<ChangeGunAnim>(holder);
		var runner = Make("Runner", holder, Vector3.zero);
		With<Animation>(runner);
		With<Run>(runner).Fps = player;
		var jumper = Make("Jumper", runner, Vector3.zero);
		With<Animation>(jumper);
		var jump = With<Jump>(jumper);
		jump.Fps = player; jump.SoundEditor = sound;
		var sway = Make("Sway", jumper, Vector3.zero);
		With<Animation>(sway);
		With<RandomShoot>(sway);
		var arms = Make("Arms", jumper, Vector3.zero);
		With<Animation>(arms);

		// Each gun is built inactive under Jumper, its clips named after it, as "RifleFire", with
		// the sight moved into it.
		GameObject MakeGun(string name, Shootx options, GameObject sight)
		{
			var g = Make(name, jumper, Vector3.zero);
			g.SetActive(false);
			var gun = With<Gun>(g);
			gun.GunOptions = options;
			options.Sounds = new Shootx.Ses { FireSound = new AudioClip(name + "Fire"), FireSilincerSound = new AudioClip(name + "Silenced"), ReloadSound = new AudioClip(name + "Reload") };
			gun.Objects = new Obj { FireObj = arms, ReloadObj = arms, Fps = player, Silincer = Make("Silincer", g, new Vector3(0, 0, 0.6f)) };
			With<Animation>(g);
			With<AudioSource>(g);
			With<BulletSpawner>(Make("ShellOut", g, new Vector3(0.1f, 0, 0.3f))).Bullet = shell;
			With<MuzzleFlashRot>(Make("FlashHere", g, new Vector3(0, 0, 1)));
			// Setting the parent keeps the world pose, so the local position must come after it.
			sight.transform.parent = g.transform;
			sight.transform.localPosition = new Vector3(0, 0.08f, 0.2f);
			sight.SetActive(false);
			With<EquitmentSelect>(g).Sights = new[] { sight };
			return g;
		}
		// MakeGun moves Scope into the rifle; Status prints Scope Camera's field of view after the
		// main one.
		var scope = scene.Scope = Make("Scope", null, Vector3.zero);
		scene.ScopeCamera = Make("Scope Camera", scope, Vector3.zero);
		With<UnityEngine.Camera>(scene.ScopeCamera);
		With<ScopeZoom>(scene.ScopeCamera);
		// At 0.02 s a frame, FireTime 0.1 is 5 frames and ReloadTime 1 is 50; the pistol's 0.2 is
		// 10.
		scene.Rifle = MakeGun("Rifle", new Shootx { Ammo = 30, LeftAmmo = 21, ClipAmmo = 30, Damage = 40, Recoil = 2, RandomShoot = Shootx.Sway.X2,
			TimeOptions = new Shootx.Tim { FireTime = 0.1f, FireBulletTime = 0.06f, ReloadTime = 1 } }, scope);
		var sight = With<SightAimInformation>(scope);
		sight.Gun = scene.Rifle; sight.AimPos = new Vector3(0, -0.05f, 0.1f); sight.Zoom = 30;
		var hologram = scene.Hologram = Make("Hologram", null, Vector3.zero);
		With<HologramAim>(hologram);
		scene.Pistol = MakeGun("Pistol", new Shootx { Ammo = 12, LeftAmmo = 24, ClipAmmo = 12, OneFire = true, Silinced = true, Damage = 40, Recoil = 1, Zoom = 50, AimSensitivity = 1.5f,
			TimeOptions = new Shootx.Tim { FireTime = 0.2f, FireBulletTime = 0.1f, ReloadTime = 1 } }, hologram);
		changer.Anim = holder;
		// FirtsGun and SecondaryGun index Guns: 0 is the rifle, 1 the pistol.
		changer.Guns = new[] { scene.Rifle, scene.Pistol };
		changer.FirtsGun = 0; changer.SecondaryGun = 1;

		// What the screen shows.
		scene.Text = Make("Text", null, Vector3.zero, "PlayerText");
		With<UnityEngine.UI.Text>(scene.Text);
		scene.Marker = Make("Hit Marker", null, Vector3.zero);
		With<Hitted>(scene.Marker);

		// The range: floor tiles in a row ahead, a low beam over the dirt, an info zone behind the start, the exit at the
		// far end, and the marks at 30.
		scene.Floor = new[] { "Concrete", "Dirt", "Metal", "Wood", "Water", "Untagged" }
			.Select((tag, i) => Box("Floor " + tag, new Vector3(0, -0.5f, 4 * i), new Vector3(4, 1, 4), tag)).ToArray();
		// The beam spans y 1.8 to 2 and z 3 to 5, over the Dirt tile, lower than a standing
		// player's top at 2.
		Box("Beam", new Vector3(0, 1.9f, 4), new Vector3(4, 0.2f, 2));
		var info = Box("Info Zone", new Vector3(0, 1, -1.5f), new Vector3(4, 2, 1), trigger: true);
		scene.Info = Make("Info", null, Vector3.zero);
		With<TiggerOnGUI>(info).Obj = scene.Info;
		// The exit trigger spans z 21 to 23, across the far edge of the last tile.
		With<TriggerChangeScene>(Box("Exit Zone", new Vector3(0, 1.5f, 22), new Vector3(4, 3, 2), trigger: true));
		// Only 4 wide, the wall covers x -2 to 2, clear of the targets at x -8 and 8 and the enemy
		// at 14.
		Box("Wall", new Vector3(0, 1.5f, 30), new Vector3(4, 3, 1), "Concrete");
		// Wood at x -8 and Metal at x 8, tagged "TargetWood" and "TargetMetal", each gliding
		// between markers 2.5 to either side.
		scene.Targets = new[] { ("Wood", -8f), ("Metal", 8f) }.Select(t =>
		{
			var target = Box("Target " + t.Item1, new Vector3(t.Item2, 1.5f, 30), new Vector3(3, 2, 0.2f), "Target" + t.Item1);
			var glide = With<MoveLeftRight>(target);
			glide.Tar1 = Make("Marker", null, new Vector3(t.Item2 - 2.5f, 1.5f, 30));
			glide.Tar2 = Make("Marker", null, new Vector3(t.Item2 + 2.5f, 1.5f, 30));
			glide.ScaleX = 1.5f; glide.Speed = 1;
			return With<TargetHealt>(target);
		}).ToArray();
		scene.Enemy = Box("Enemy", new Vector3(14, 1.5f, 30), new Vector3(1, 3, 1), "Player");
		scene.EnemyHealt = With<Healt>(scene.Enemy);
		scene.EnemyHealt.Death = death;
		scene.Showcase = Make("Showcase", null, new Vector3(-6, 1, 0));
		With<RotateObjects>(scene.Showcase).NewAxis = new Vector3(0, 1, 0);

		// Added last, so the scripts that read grounded see it as it was when the frame began.
		With<CharacterMotor>(player);
		return scene;
	}

	// Holds the inputs (the engine's key names) and the mouse movement for that many frames.
	public void Play(int frames, IEnumerable<string> inputs = null, float lookX = 0, float lookY = 0)
	{
		// Inputs and look are set once and held for every frame of the call; zero or fewer frames
		// runs none.
		StandIn.Hold(inputs, lookX, lookY);
		for (int i = 0; i < frames; i++) StandIn.Step();
	}

	/// <summary>
	/// The pistol is taken whenever the rifle is not active in the hierarchy, even if the pistol is
	/// not active either.
	/// </summary>
	public Gun ActiveGun => (Rifle.activeInHierarchy ? Rifle : Pistol).GetComponent<Gun>();

	public string Status()
	{
		var controller = Player.GetComponent<CharacterController>();
		var targets = string.Join(", ", Targets.Select(t => $"{t.Healt:0} {t.tag}"));
		// Find sees only objects active in the hierarchy, so this is the flash point of the gun
		// that is out; scale x 0 counts as hidden.
		var flash = GameObject.Find("FlashHere").transform.localScale.x > 0 ? "shown" : "hidden";
		// Time is frames times 0.02; a destroyed Enemy tests false, so "gone" stands in for its
		// health, and level shows "-" until LoadLevel runs.
		return $"[{Time.time:0.00}] ammo {Text.GetComponent<UnityEngine.UI.Text>().text} gun {ActiveGun.name} flash {flash}"
			+ $" fov {Camera.GetComponent<UnityEngine.Camera>().fieldOfView:0.0}/{ScopeCamera.GetComponent<UnityEngine.Camera>().fieldOfView:0.0}"
			+ $" height {controller.height:0.0} {(Player.GetComponent<CharacterMotor>().grounded ? "grounded" : "in air")}"
			+ $" targets {targets} enemy {(Enemy ? EnemyHealt.bh.ToString("0") : "gone")} marker {Marker.transform.localScale.x:0.0000}"
			+ $" sensitivity {Camera.GetComponent<SimpleSmoothMouseLook>().sensitivity} vignette {Camera.GetComponent<Vignetting>().intensity:0.00}"
			+ $" dof {(Camera.GetComponent<DepthOfField34>().enabled ? "on" : "off")} cursor {(Cursor.visible ? "shown" : "hidden")}"
			+ $" showcase {Showcase.transform.eulerAngles.y:0} info {(Info.activeInHierarchy ? "shown" : "hidden")} level {Application.loadedLevelName ?? "-"}";
	}
}
