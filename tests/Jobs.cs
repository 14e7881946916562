using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One test for each job of shared/jobs.md, with the mistake that the job checks for.
public class Jobs : Range
{
	[Fact]
	public void Fire()
	{
		// Holding fire from the very first frame must not shoot: 10 frames, or 0.2 s, after
		// loading, no RifleFire sound has been reported.
		Play(10, "mouse 0");
		Assert.DoesNotContain("RifleFire", Said());
		Play(20);
		// A single pressed frame after the wait is one shot, taking the 30-round clip down to 29.
		Play(1, "mouse 0");
		Assert.Equal(29, Rifle.GunOptions.Ammo);
		Assert.Equal(Vector3.one, GameObject.Find("FlashHere").transform.localScale);
		Play(7);
		var said = Said();
		// These lines appear within the 7 frames after the shot: the sound, both weapon clips, and
		// the spawned ray, shell and impact effect.
		foreach (var line in new[] { "sound RifleFire", "Rifle plays Fire", "Arms plays Fire", "new Ray", "new Shell", "new Rock" })
			Assert.Contains(line, said);
		Assert.Equal("Wall", GameObject.Find("Rock").transform.parent.gameObject.name);
		// The recoil leaves a small negative x rotation, which eulerAngles reports wrapped into
		// the range 300 to 360.
		Assert.InRange(GameObject.Find("Recoil").transform.eulerAngles.x, 300, 359.9f);
		Rifle.GunOptions.Ammo = 0;
		Rifle.GunOptions.LeftAmmo = 0;
		// With both the clip and the reserve empty, 20 frames of held fire produce no shot sound.
		Play(20, "mouse 0");
		Assert.DoesNotContain("RifleFire", Said());
	}

	[Fact]
	public void Reload()
	{
		Play(30);
		// Reloading a full clip does nothing and plays no reload sound.
		Play(1, "r");
		Play(1);
		Assert.DoesNotContain("RifleReload", Said());
		Rifle.GunOptions.Ammo = 12;
		Rifle.GunOptions.LeftAmmo = 10;
		Play(1, "r");
		// During the reload, 10 frames of held fire spend nothing, so the text still reads
		// clip||reserve as 12||10.
		Play(10, "mouse 0");
		Assert.Equal("12||10", Ammo);
		Play(45);
		// The clip gains only the 10 rounds left in the reserve: 12 + 10 = 22, leaving 0.
		Assert.Equal("22||0", Ammo);
		Assert.Contains("sound RifleReload", Said());
		Assert.Equal("Reload", Clip(GameObject.Find("Arms")));
		// With the reserve empty, pressing r starts no reload.
		Play(1, "r");
		Play(60);
		Assert.DoesNotContain("RifleReload", Said());
	}

	[Fact]
	public void AmmoOnScreen()
	{
		Play(1);
		Rifle.GunOptions.Ammo = 7;
		Play(1);
		// The text shows the clip and the reserve joined by "||", and it follows a changed clip
		// within a frame.
		Assert.Equal("7||21", Ammo);
	}

	[Fact]
	public void Aim()
	{
		var camera = scene.Camera;
		Play(30);
		Play(100, "mouse 1");
		// After 100 frames of aiming, the field of view settles just above 30, which matches the
		// rifle's Zoom of 30 set by the scope.
		Assert.InRange(camera.GetComponent<Camera>().fieldOfView, 30, 30.2f);
		// Sensitivities are compared as strings, so float rounding doesn't matter; 3.4 is the
		// scope's 12 / 3 - 30 / 50.
		Assert.Equal(new Vector2(3.4f, 3.4f).ToString(), camera.GetComponent<SimpleSmoothMouseLook>().sensitivity.ToString());
		Assert.InRange(camera.GetComponent<Vignetting>().intensity, 5, 5.6f);
		Assert.True(camera.GetComponent<DepthOfField34>().enabled);
		Assert.InRange((scene.Scope.GetComponent<SightAimInformation>().AimPos - scene.Rifle.transform.localPosition).magnitude, 0, 0.001f);
		Assert.Equal("Idle", Clip(GameObject.Find("Sway")));
		// Jumping while aiming drops the aim: within 30 frames the field of view is already back
		// between 50 and 60.
		Play(1, "space", "mouse 1");
		Play(30, "mouse 1");
		Assert.InRange(camera.GetComponent<Camera>().fieldOfView, 50, 60);
		Play(100);
		Assert.InRange(camera.GetComponent<Camera>().fieldOfView, 59.8f, 60);
		Assert.Equal(new Vector2(2, 2).ToString(), camera.GetComponent<SimpleSmoothMouseLook>().sensitivity.ToString());
		Assert.InRange(camera.GetComponent<Vignetting>().intensity, 8.4f, 9);
		Assert.False(camera.GetComponent<DepthOfField34>().enabled);
		Play(5, "w", "left shift");
		// Aiming while running is refused, so the field of view stays at about 60.
		Play(20, "w", "left shift", "mouse 1");
		Assert.InRange(camera.GetComponent<Camera>().fieldOfView, 59.8f, 60);
	}

	[Fact]
	public void SwayFollowsTheGunsRandomShoot()
	{
		Play(30);
		// Each RandomShoot value maps to one clip on Sway, and the clip must change within 2
		// frames of setting the value.
		foreach (var (sway, clip) in new[] { (Shootx.Sway.X1, "Ran"), (Shootx.Sway.X2, "Ran1"), (Shootx.Sway.X3, "Ran2"), (Shootx.Sway.X0, "Idle") })
		{
			Rifle.GunOptions.RandomShoot = sway;
			Play(2);
			Assert.Equal(clip, Clip(GameObject.Find("Sway")));
		}
	}

	[Fact]
	public void SwitchGun()
	{
		Play(30);
		Play(3, "mouse 0");
		// The switch key pressed in a frame that also holds fire is ignored: 40 frames later the
		// rifle is still out.
		Play(1, "mouse 0", "1");
		Play(40);
		Assert.True(scene.Rifle.active);
		Play(1, "1");
		Assert.Equal("TakeIn", Clip(scene.Holder));
		Assert.Equal("TakeOut", Clip(scene.Rifle));
		// The switch takes between 24 and 26 frames: the rifle is still active 24 frames after the
		// press and gone 2 frames later.
		Play(23);
		Assert.True(scene.Rifle.active);
		Play(2);
		Assert.False(scene.Rifle.active);
		Assert.True(scene.Pistol.active);
		Play(10);
		// A press 10 frames after the switch doesn't fire yet (12 rounds); one 20 frames later
		// does (11).
		Play(1, "mouse 0");
		Assert.Equal(12, Pistol.GunOptions.Ammo);
		Play(20);
		Play(1, "mouse 0");
		Assert.Equal(11, Pistol.GunOptions.Ammo);
		Play(20);
		Play(1, "1");
		Play(60);
		Assert.True(scene.Rifle.active);
	}

	[Fact]
	public void Crouch()
	{
		var controller = scene.Player.GetComponent<CharacterController>();
		Play(1, "c");
		Assert.Equal(1, controller.height);
		Assert.Equal(new Vector3(0, -0.5f, 0), controller.center);
		Assert.Equal("CrOn", Clip(scene.Camera));
		Play(1);
		// One frame after crouching, the rifle's rest position has been lowered to y = -0.01.
		Assert.Equal(-0.01f, Rifle.GunOptions.AimOption.NormalPoz.y);
		Play(1, "c");
		Assert.Equal(2, controller.height);
		Assert.Equal("CrOff", Clip(scene.Camera));
		// At this position, crouching and then pressing c again leaves the height at 1, so
		// standing up is refused there.
		scene.Player.transform.position = new Vector3(0, 1, 4);
		Play(1);
		Play(1, "c");
		Play(1);
		Play(1, "c");
		Assert.Equal(1, controller.height);
	}

	[Fact]
	public void Run()
	{
		var runner = GameObject.Find("Runner");
		Play(30);
		Play(3, "w", "left shift");
		// Fire held while running shoots nothing (the clip stays at 30); 13 frames of running move
		// the player to z between 1.3 and 1.5.
		Play(10, "w", "left shift", "mouse 0");
		Assert.Equal("RunOn", Clip(runner));
		Assert.Equal(30, Rifle.GunOptions.Ammo);
		Assert.InRange(scene.Player.transform.position.z, 1.3f, 1.5f);
		// Crouching ends the run even with w and shift still held.
		Play(1, "w", "left shift", "c");
		Play(1, "w", "left shift");
		Assert.Equal("RunOff", Clip(runner));
		Assert.False(global::Run.Runing);
		Play(1, "c");
		runner.GetComponent<Run>().RunModeCam = true;
		// With RunModeCam set, the run goes through RunStart, then Runing, then RunEnd one frame
		// after the keys are released.
		Play(5, "w", "left shift");
		Assert.Equal("RunStart", Clip(runner));
		Play(15, "w", "left shift");
		Assert.Equal("Runing", Clip(runner));
		Play(1);
		Assert.Equal("RunEnd", Clip(runner));
	}

	[Fact]
	public void JumpAndLand()
	{
		var motor = scene.Player.GetComponent<CharacterMotor>();
		var jumper = GameObject.Find("Jumper");
		Play(30);
		Play(1, "space");
		Assert.False(motor.grounded);
		Assert.Equal("JumpOn", Clip(jumper));
		Assert.Contains("sound RockJump", Said());
		Play(60);
		Assert.True(motor.grounded);
		Assert.Equal("JumpOff", Clip(jumper));
		Assert.Contains("sound RockFall", Said());
		Play(1, "c");
		// Pressing space while crouched does not leave the ground and plays no jump sound.
		Play(1, "space", "c");
		Assert.True(motor.grounded);
		Assert.DoesNotContain("RockJump", Said());
	}

	[Fact]
	public void Walk()
	{
		var turn = scene.Holder.transform;
		Play(30);
		Play(20, "w");
		// Walking for 20 frames, or 0.4 s, moves the player about 1.2 forward.
		Assert.InRange(scene.Player.transform.position.z, 1.1f, 1.3f);
		Assert.Equal("MoveOn", Clip(scene.Holder));
		Play(1);
		Assert.Equal("MoveOff", Clip(scene.Holder));
		Play(5, "a", "mouse 1");
		// While aiming, the walk clips take their "c" variants.
		Assert.Equal("MoveOnc", Clip(scene.Holder));
		Assert.True(scene.Player.transform.position.x < 0);
		Play(1, "mouse 1");
		Assert.Equal("MoveOffc", Clip(scene.Holder));
		turn.localEulerAngles = new Vector3(0, 10, 0);
		// A yaw put on the holder is eased back to zero: it is still turned 25 frames later and
		// level after 35.
		Play(25);
		Assert.NotEqual(Vector3.zero, turn.localEulerAngles);
		Play(10);
		Assert.Equal(Vector3.zero, turn.localEulerAngles);
	}

	[Fact]
	public void FootstepsEveryHalfSecondFasterRunningSlowerCrouched()
	{
		// Idles 40 frames, discards the report, moves for 60 frames (1.2 s), releases for one
		// frame, and counts footstep sounds named like RockMove2.
		int Steps(params string[] inputs)
		{
			Play(40);
			Said();
			Play(60, inputs);
			Play(1);
			return Regex.Matches(Said(), @"sound \w+Move\d").Count;
		}
		Play(30);
		// Over 1.2 s, walking gives 2 steps, running 3, and walking crouched 1.
		Assert.Equal(2, Steps("w"));
		Assert.Equal(3, Steps("w", "left shift"));
		Play(1, "c");
		Assert.Equal(1, Steps("s"));
		Play(1, "c");
		Play(20, "s");
		Said();
		// Steps stop while the player is in the air, so the 30 frames after a jump report no step
		// sound.
		Play(1, "space", "s");
		Play(30, "s");
		Assert.DoesNotMatch(@"sound \w+Move", Said());
	}

	[Fact]
	public void PracticeTargetGlidesAndFalls()
	{
		var target = scene.Targets[0];
		var glide = target.GetComponent<MoveLeftRight>();
		var ways = new HashSet<TargetMove>();
		for (int i = 0; i < 400; i++)
		{
			Play(1);
			ways.Add(glide.TargetMoveSelect);
			Assert.InRange(target.transform.position.x, -10.5f, -5.5f);
		}
		// Over 400 frames the target uses exactly two ways of moving and stays between x = -10.5
		// and -5.5.
		Assert.Equal(2, ways.Count);
		Look(WoodTarget, 0);
		for (int shot = 0; shot < 3; shot++)
		{
			Play(1, "mouse 0");
			Play(30);
		}
		Assert.Equal("Wood", target.tag);
		Assert.NotNull(target.GetComponent<Rigidbody>());
		Assert.Null(target.GetComponent<MoveLeftRight>());
		// Three hits turn it into a fallen wood object: a Rigidbody is added, the glide is removed
		// and it ends tilted 10 degrees.
		Assert.Equal(10, target.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void EnemyDiesOnce()
	{
		Play(30);
		Look(Enemy, 0);
		for (int shot = 0; shot < 3; shot++)
		{
			Play(1, "mouse 0");
			Play(30);
		}
		Assert.False(scene.Enemy);
		// Three hits destroy the enemy, and the death effect is spawned only once even if later
		// hits arrive.
		Assert.Single(Regex.Matches(Said(), "new Death"));
	}

	[Fact]
	public void HitMarkerShowsThenShrinks()
	{
		var marker = scene.Marker.transform;
		Play(30);
		Look(Enemy, 0);
		Play(1, "mouse 0");
		Play(3);
		Assert.Equal(0, marker.localScale.x);
		Play(5);
		// The marker stays at zero for 3 frames after the hit, then grows to exactly this scale 5
		// frames later, and is back at zero 75 frames after that.
		Assert.Equal(0.0008558895f, marker.localScale.x);
		Play(75);
		Assert.Equal(0, marker.localScale.x);
	}

	[Fact]
	public void EffectsGo()
	{
		Play(30);
		// Look turns relative to the current view, so -60 here aims 60 degrees up and the later
		// Look(0, 60) levels it again.
		Look(0, -60);
		Play(1, "mouse 0");
		Play(8);
		var shell = GameObject.Find("Shell").transform;
		var turned = shell.eulerAngles;
		Play(1);
		// The shell keeps turning between frames.
		Assert.NotEqual(turned, shell.eulerAngles);
		Play(161);
		Assert.Contains("gone Shell", Said());
		Assert.NotNull(GameObject.Find("Ray"));
		// The first ray still exists 170 frames after the shot and is removed by frame 180.
		Play(10);
		Assert.Null(GameObject.Find("Ray"));
		Look(0, 60);
		Play(1, "mouse 0");
		Play(60);
		Assert.Contains("gone Ray", Said());
		Look(Enemy, 0);
		Play(1, "mouse 0");
		Play(3);
		// A hit on the enemy plays one of three blood sounds, and the blood effect is removed
		// within 28 frames.
		Assert.Matches("sound Blood[123]", Said());
		Play(25);
		Assert.Contains("gone Blood", Said());
	}

	[Fact]
	public void ScopeSetsItsGun()
	{
		var sight = scene.Scope.GetComponent<SightAimInformation>();
		var fieldOfView = scene.ScopeCamera.GetComponent<Camera>();
		Play(5);
		Assert.Equal(sight.AimPos, Rifle.GunOptions.AimOption.AimPoz);
		Assert.Equal(30, Rifle.GunOptions.Zoom);
		// The aim sensitivity comes from the scope's zoom: 12 / 3 - 30 / 50 = 3.4, and 8.4 after
		// SniperZoom is set to 24.
		Assert.Equal(12 / 3f - 30 / 50f, Rifle.GunOptions.AimSensitivity, 4);
		Assert.Equal(12, fieldOfView.fieldOfView);
		sight.ZoomCam = true;
		sight.SniperZoom = 24;
		Play(2);
		Assert.Equal(24, fieldOfView.fieldOfView);
		Assert.Equal(24 / 3f - 30 / 50f, Rifle.GunOptions.AimSensitivity, 4);
	}

	[Fact]
	public void HologramTurnsToTheCamera()
	{
		Play(30);
		Play(1, "1");
		Play(30);
		var turned = scene.Hologram.transform.rotation;
		Assert.Equal(0, turned.y);
		// After the switch to the pistol, the hologram's rotation has no y part and is turned away
		// from identity (|w| below 0.99).
		Assert.InRange(System.Math.Abs(turned.w), 0, 0.99f);
	}

	[Fact]
	public void EquipmentShowsTheSightAndStepsTheSway()
	{
		Play(3);
		Assert.True(scene.Scope.active);
		// The sway starts at X2 and steps down to X1 a few frames later; the pistol is also set to
		// X1 once drawn.
		Assert.Equal(Shootx.Sway.X2, Rifle.GunOptions.RandomShoot);
		Play(5);
		Assert.Equal(Shootx.Sway.X1, Rifle.GunOptions.RandomShoot);
		Play(30);
		Play(1, "1");
		Play(40);
		Assert.True(scene.Hologram.activeInHierarchy);
		Assert.Equal(Shootx.Sway.X1, Pistol.GunOptions.RandomShoot);
	}

	[Fact]
	public void LookTurnsTheViewAtTheSensitivity()
	{
		Play(30);
		scene.Play(1, null, 5, 5);
		// At the hip sensitivity of 2, a mouse move of 5 turns 10 degrees; 350 is a pitch of -10.
		Assert.Equal(10, scene.Player.transform.eulerAngles.y, 3);
		Assert.Equal(350, scene.Camera.transform.localEulerAngles.x, 3);
		Play(10, "mouse 1");
		scene.Play(1, new[] { "mouse 1" }, 5, 0);
		// While aiming, the sensitivity is 3.4, so another 5 adds 17 degrees: 10 + 17 = 27.
		Assert.Equal(27, scene.Player.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void ScenePieces()
	{
		var showcase = scene.Showcase.transform;
		Play(1);
		Assert.False(Cursor.visible);
		var turn = showcase.eulerAngles.y;
		scene.Play(1, new[] { "mouse 0" }, 5, 0);
		// Dragging with fire held turns the showcase 4 degrees back, wrapped by adding 356 modulo
		// 360.
		Assert.Equal((turn + 356) % 360, showcase.eulerAngles.y, 3);
		scene.Play(1, null, -5, 0);
		Play(20, "s");
		Assert.True(scene.Info.activeInHierarchy);
		// The info panel shows on the first walk back, hides on walking forward, and doesn't show
		// again.
		Play(60, "w");
		Assert.False(scene.Info.activeInHierarchy);
		Play(60, "s");
		Assert.False(scene.Info.activeInHierarchy);
		Play(1, "mouse 0");
		Play(60);
		Assert.Contains("gone Ray", Said());
		Assert.Null(Application.loadedLevelName);
		scene.Player.transform.position = new Vector3(0, 1, 19);
		Play(40, "w");
		// Walking from z = 19 for 40 frames loads the level named Scoreborad.
		Assert.Equal("Scoreborad", Application.loadedLevelName);
	}
}
