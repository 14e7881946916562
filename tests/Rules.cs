/*
 * Checks the finer rules behind those scenarios, using the same frame-stepping and report-reading
 * helpers: how much a reload moves from the reserve, what the silencer changes, that single-shot
 * guns need a fresh press, and how a surface's tag picks the impact effect and the step, jump and
 * landing sounds.
 */
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, related cases grouped.
public class Rules : Range
{
	[Fact]
	public void ReloadTakesWhatTheClipNeedsOrWhatIsLeft()
	{
		Play(30);
		Rifle.GunOptions.Ammo = 19;
		Play(1, "r");
		Play(55);
		// From a reserve of 21, a clip at 19 takes the 11 it needs: 30||10.
		Assert.Equal("30||10", Ammo);
		Rifle.GunOptions.Ammo = 0;
		// An empty clip reloads without r being pressed and takes the 10 that are left.
		Play(55);
		Assert.Equal("10||0", Ammo);
	}

	[Fact]
	public void SilencedShotDoesHalfDamageQuietly()
	{
		Play(30);
		Rifle.GunOptions.Silinced = true;
		Look(Enemy, 0);
		Play(1, "mouse 0");
		Assert.Equal(Vector3.zero, GameObject.Find("FlashHere").transform.localScale);
		Assert.True(scene.Rifle.GetComponent<Gun>().Objects.Silincer.active);
		Play(5);
		// One silenced hit leaves the enemy's bh at 80, with no muzzle flash and the silenced
		// sound instead of the normal one.
		Assert.Equal(80, scene.EnemyHealt.bh);
		var said = Said();
		Assert.Contains("sound RifleSilenced", said);
		Assert.DoesNotContain("sound RifleFire", said);
	}

	[Fact]
	public void OneFireGunsFireOncePerPress()
	{
		Play(30);
		Play(30, "mouse 0");
		// The rifle fires automatically: held for 30 frames (0.6 s), it spends 4 to 6 rounds.
		Assert.InRange(Rifle.GunOptions.Ammo, 24, 26);
		Play(1);
		Play(1, "1");
		Play(80);
		Play(30, "mouse 0");
		// The pistol fires only once per press, however long the button is held.
		Assert.Equal(11, Pistol.GunOptions.Ammo);
		Play(1);
		Play(1, "mouse 0");
		Assert.Equal(10, Pistol.GunOptions.Ammo);
	}

	[Fact]
	public void TheRayLeavesTheEffectOfTheSurfaceItHits()
	{
		var floor = scene.Floor[0];
		Play(30);
		Look(0, 45);
		// Each floor tag maps to an impact effect; both Concrete and Untagged give Rock, and
		// Player gives Blood.
		foreach (var (tag, effect) in new[] { ("Concrete", "Rock"), ("Untagged", "Rock"), ("Metal", "Metal"), ("Water", "Water"), ("Dirt", "Dirt"),
			("Wood", "Wood"), ("Player", "Blood"), ("TargetWood", "Wood"), ("TargetMetal", "Metal") })
		{
			floor.tag = tag;
			Said();
			Play(1, "mouse 0");
			Play(30);
			Assert.Contains("new " + effect, Said());
		}
	}

	[Fact]
	public void StepsAndJumpsSoundLikeTheSurface()
	{
		var floor = scene.Floor[0];
		Play(30);
		foreach (var (tag, clips) in new[] { ("Concrete", "Rock"), ("Untagged", "Rock"), ("Metal", "Metal"), ("Dirt", "Dirt"), ("Wood", "Wood"),
			("Water", "Water"), ("TargetMetal", "Metal"), ("TargetWood", "Wood") })
		{
			floor.tag = tag;
			Play(2);
			Said();
			Play(30, "d");
			Play(30, "a");
			// One strafe and one jump on each surface must give its step, jump and landing sounds.
			Play(1, "space");
			Play(60);
			var said = Said();
			Assert.Contains($"sound {clips}Move", said);
			Assert.Contains($"sound {clips}Jump", said);
			Assert.Contains($"sound {clips}Fall", said);
		}
	}

	[Fact]
	public void AFallenMetalTargetBecomesMetal()
	{
		Play(2);
		// 100 damage sent straight to the second target makes it fall and retags it as Metal
		// within 2 frames.
		scene.Targets[1].gameObject.SendMessage("ApplyDamage", 100f);
		Play(2);
		Assert.Equal("Metal", scene.Targets[1].tag);
	}
}
