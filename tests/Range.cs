using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's scene and plays it as a player would: it holds inputs and steps frames.
public abstract class Range
{
	protected readonly Scene scene = Scene.Load();
	readonly StringWriter report = new StringWriter();

	protected Range() { StandIn.Report = report; }

	protected void Play(int frames, params string[] inputs) => scene.Play(frames, inputs);

	// Turns the view by these degrees, down for a positive pitch, at the hip's look sensitivity of 2.
	protected void Look(float yaw, float pitch) => scene.Play(1, null, yaw / 2, -pitch / 2);

	// What the stand-in reported since the last call.
	protected string Said()
	{
		var said = report.ToString();
		report.GetStringBuilder().Clear();
		return said;
	}

	protected Gun Rifle => scene.Rifle.GetComponent<Gun>();
	protected Gun Pistol => scene.Pistol.GetComponent<Gun>();
	protected string Ammo => scene.Text.GetComponent<UnityEngine.UI.Text>().text;
	protected static string Clip(GameObject g) => g.GetComponent<Animation>().playing;
	protected const float Enemy = 25.02f, WoodTarget = -14.93f;
}
