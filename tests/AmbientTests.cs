/*
 * Builds many small scene behaviours side by side, presses Space, runs 3.2 s and checks each one's
 * state. It then changes the player car's position, the actor's Speed and the Sens setting, runs 1
 * s and checks again, then runs 6 s more. All the behaviours share one clock, so each expected
 * value is taken at the total time run so far.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AmbientTests : GameTest
{
	/// <summary>
	/// x and z set the object's position; y stays 0.
	/// </summary>
	static T With<T> (string name, float x = 0, float z = 0) where T : Component
	{
		return Make (name, null, x, 0, z).AddComponent<T> ();
	}

	/// <summary>
	/// Returns the Animator rather than T, so the test can read the parameters the script sets.
	/// </summary>
	static Animator Animated<T> (string name) where T : Component
	{
		var anim = With<Animator> (name);
		anim.gameObject.AddComponent<T> ();
		return anim;
	}

	[Fact]
	public void EachAmbientBehaviourDoesWhatItsCodeSays ()
	{
		var lights = With<lightChange> ("Lights");
		lights.light1 = Make ("Light1");
		lights.light2 = Make ("Light2");
		GameObject mafia = Make ("Mafia", "HandsUp"), orbit = Make ("Orbit", "CameraRotate", 0, 0, -10);
		With<rotatecamera> ("Rig");
		var final = With<rotatecamerafinal> ("Final", 0, -10);
		final.mafia = mafia;
		var tyre = With<rotatetyre> ("Tyre").transform;
		var paint = With<Renderer> ("Paint");
		var fade = paint.gameObject.AddComponent<changecolor> ();
		fade.colorEnd = Color.white;
		fade.duration = 4;
		var back = With<bg> ("Background").transform;
		// Sens 3 with a tilt of 0.5 in x is expected to move Tilt to x 144 by 3.2 s. After Sens
		// turns -2 it reaches 151.5 one second later.
		PlayerPrefs.SetInt ("Sens", 3);
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		var tilt = With<Slider1> ("Tilt").transform;
		var pd = With<Renderer> ("PD");
		pd.tag = "PD";
		pd.gameObject.AddComponent<ParticleEmitter> ();
		With<ByeByePDs> ("PDs");
		// Police starts at z 100 and heads to z 200. It is expected at 148 at 3.2 s and still
		// there after the player car is moved to z 1000.
		var police = With<PoliceCarMovement> ("Police", 0, 100);
		police.PoliceCar = police.gameObject;
		police.PoliceEnd = Make ("PoliceEnd", null, 0, 0, 200);
		police.PlayerCar = Make ("PlayerCar");
		// From x 50 toward x 60 at speed 10 covers the 10 units in 1 s, so by 3.2 s the lorry sits
		// at 60 and is inactive.
		var lorry = With<LorryMovement> ("Lorry", 50);
		lorry.point1 = Make ("LorryEnd", null, 60);
		lorry.speed = 10;
		lorry.Car = lorry.gameObject;
		var siren = With<AudioSource> ("Siren");
		AudioClip[] clips = { new AudioClip (), new AudioClip () };
		siren.gameObject.AddComponent<audioeffectPolice> ().police = clips;
		Animator master = Animated<animationmaster> ("Master"), death = Animated<animt> ("Death"), actor = Animated<Actions> ("Actor");
		actor.gameObject.AddComponent<Idleanimations> ();
		actor.gameObject.AddComponent<newAnimations> ();
		Animation aim = With<Animation> ("Aim"), clap = With<Animation> ("Clap");
		aim.gameObject.AddComponent<animationtester> ();
		clap.gameObject.AddComponent<audienceanimations> ();
		// The stub's key set is cleared at the end of each frame, so Space counts only in the
		// first frame of the run.
		Host.Key (KeyCode.Space);
		Host.Run (3.2f);
		Assert.Equal (new [] { false, true }, new [] { lights.light1.activeSelf, lights.light2.activeSelf });
		// sqrt(3.15² + 9.49²) is about 10, so the orbiting object keeps its starting radius of 10,
		// and the next assert has it facing the origin.
		Assert.True ((orbit.transform.position - new Vector3 (3.15f, 0, -9.49f)).magnitude < 0.05f);
		Assert.True (Vector3.Dot (orbit.transform.forward, -orbit.transform.position.normalized) > 0.9999f);
		Assert.True ((final.transform.forward + final.transform.position.normalized).magnitude < 1e-3f);
		Assert.NotEqual (-10, final.transform.position.z);
		// 32 degrees in 3.2 s is 10 degrees a second about x.
		Assert.Equal (32, tyre.eulerAngles.x, 2);
		// 0.8 is 3.2 s out of the 4 s duration.
		Assert.Equal (0.8f, paint.material.color.r, 3);
		// Matches the stub screen of 1280 by 720.
		Assert.Equal (new Vector3 (1280, 720, 1), back.localScale);
		Assert.Equal (144, tilt.position.x, 2);
		Assert.False (pd.enabled);
		Assert.Equal (148, police.transform.position.z, 2);
		Assert.False (lorry.gameObject.activeSelf);
		Assert.Equal (60, lorry.transform.position.x);
		Assert.Equal (clips, siren.played);
		Assert.Equal (1, master.GetFloat ("speed"));
		Assert.True (death.GetBool ("Death") && actor.GetBool ("Sitting") && Logged ("Go To Attack"));
		Assert.Equal (new [] { "aiming_pistol", "applause2" }, new [] { aim.playing, clap.playing });
		actor.SetFloat ("Speed", 1);
		police.PlayerCar.transform.position = new Vector3 (0, 0, 1000);
		PlayerPrefs.SetInt ("Sens", -2);
		Host.Run (1);
		// Speed set to 1 is expected back at 0 within the second.
		Assert.Equal (0, actor.GetFloat ("Speed"));
		Assert.Equal (new [] { true, false }, new [] { lights.light1.activeSelf, lights.light2.activeSelf });
		Assert.Equal (148, police.transform.position.z, 2);
		Assert.Equal (151.5f, tilt.position.x, 2);
		Host.Run (6);
		Assert.False (death.GetBool ("Death"));
		// The siren's clips are not expected to play again in the later 6 s.
		Assert.Equal (2, death.GetFloat ("Speed"));
		Assert.Equal (clips, siren.played);
	}
}
