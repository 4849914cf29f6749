/*
 * Checks the effect scripts by building their objects directly and sending the messages that
 * physics, rendering or input would send. It then steps frames and reads back positions,
 * rotations, light intensity, enabled flags, files and whether objects still exist. Projectile
 * builds the shared projectile setup used by three tests. All timings follow from 60 frames per
 * second of game time.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EffectsTests : EngineTest {
	[Fact]
	public void ArrowBlowsUpBarrelOnce () {
		var sud = Go ("Sud");
		sud.transform.position = new Vector3 (1, 2, 3);
		sud.AddComponent<vybusnySud> ().Partikly = Go ("Vybuch", "Vybuch");
		var sip = Go ("Sip", "Arrow").AddComponent<Collider> ();
		sud.SendMessage ("OnTriggerEnter", sip);
		sud.SendMessage ("OnTriggerEnter", sip);
		// Both hits come before this Frame applies the destroy, so the single clone shows the
		// barrel blew up only once.
		Engine.Frame ();
		Assert.False (sud);
		var vybuch = Assert.Single (Clones ("Vybuch"));
		Assert.Equal (new Vector3 (1, 3.5f, 3), vybuch.transform.position);
	}

	static ProjectileScript Projectile () {
		var p = Go ("Projectile").AddComponent<ProjectileScript> ();
		p.projectileParticle = Go ("Particle");
		var trail = Go ("Trail");
		trail.transform.parent = p.projectileParticle.transform;
		p.trailParticles = new[] { trail };
		p.impactParticle = Go ("Impact");
		p.impactNormal = new Vector3 (1, 0, 0);
		// One Frame lets the script's Start run before a test sends collisions.
		Engine.Frame ();
		return p;
	}

	[Fact]
	public void ProjectileHitSpawnsImpactAndCleansUp () {
		var p = Projectile ();
		Assert.Same (p.transform, p.projectileParticle.transform.parent);
		// The path expects the particle's clone under the projectile, with the trail cloned under
		// it.
		var trail = p.transform.Find ("Particle(Clone)/Trail");
		var cil = Go ("Cil", "Destructible");
		p.SendMessage ("OnCollisionEnter", new Collision (cil));
		var impact = p.impactParticle;
		Assert.Equal ("Impact(Clone)", impact.name);
		// A -90 degree turn about z takes up (0, 1, 0) onto the impact normal (1, 0, 0).
		AssertRotation (Quaternion.Euler (0, 0, -90), impact.transform.rotation);
		Engine.Frame ();
		Assert.False (cil);
		Assert.False (p);
		Assert.True (trail);
		Assert.Null (trail.parent);
		// The detached trail goes within 3 s of the hit, and the impact between 3 and 5 s.
		Engine.Run (3);
		Assert.False (trail);
		Assert.True (impact);
		Engine.Run (2);
		Assert.False (impact);
	}

	[Fact]
	public void ProjectileSparesHitObjectNotDestructible () {
		var p = Projectile ();
		var cil = Go ("Cil");
		p.SendMessage ("OnCollisionEnter", new Collision (cil));
		Engine.Frame ();
		Assert.False (p);
		Assert.True (cil);
	}

	[Fact]
	public void RaycastProjectileIgnoresCollisionsAndImpactsThroughKolize () {
		var p = Projectile ();
		// With raycastKolize set, the collision message does nothing; only kolize brings the
		// impact and the projectile's end.
		p.raycastKolize = true;
		var cil = Go ("Cil", "Destructible");
		p.SendMessage ("OnCollisionEnter", new Collision (cil));
		Engine.Frame ();
		Assert.True (p);
		Assert.Equal ("Impact", p.impactParticle.name);
		p.kolize ();
		Engine.Frame ();
		Assert.False (p);
		Assert.True (cil);
		Assert.Equal ("Impact(Clone)", p.impactParticle.name);
	}

	[Fact]
	public void ImpactLightFadesFromSevenThenGoes () {
		var svetlo = Go ("Svetlo").AddComponent<Light> ();
		svetlo.gameObject.AddComponent<lightScript> ();
		Engine.Frame ();
		// One frame at timeScale 1 takes 60 × 49 × 0.0001 = 0.294 off 7, giving 6.706; at half
		// scale it takes 0.147.
		Assert.Equal (7 - 60 * 49 * 0.0001f, svetlo.intensity, 3);
		// 22 more frames keep the light (23 in all), and the 24th removes it.
		Engine.Run (22f / Engine.FramesPerSecond);
		Assert.True (svetlo);
		Engine.Frame ();
		Assert.False (svetlo);
		Time.timeScale = 0.5f;
		var pomale = Go ("Pomale").AddComponent<Light> ();
		pomale.gameObject.AddComponent<lightScript> ();
		Engine.Frame ();
		Assert.Equal (7 - 30 * 49 * 0.0001f, pomale.intensity, 3);
	}

	[Fact]
	public void LoopReplacesEffectEachPeriod () {
		var loop = Go ("Loop").AddComponent<loopScript> ();
		loop.chosenEffect = Go ("Efekt", "Efekt");
		loop.loopTimeLimit = 1;
		Engine.Frame ();
		var prvni = Assert.Single (Clones ("Efekt"));
		Engine.Run (1);
		Assert.False (prvni);
		Assert.Single (Clones ("Efekt"));
	}

	[Fact]
	public void RandomClipPlays () {
		var klipy = new[] { new AudioClip (), new AudioClip () };
		var hudba = Go ("Hudba").AddComponent<AudioSource> ();
		hudba.gameObject.AddComponent<music> ().klipy = klipy;
		var zvuk = Go ("Zvuk").AddComponent<AudioSource> ();
		zvuk.gameObject.AddComponent<nahodnejZvuk> ().Klipy = klipy;
		Engine.Frame ();
		Assert.Contains (hudba.clip, klipy);
		Assert.True (hudba.isPlaying);
		Assert.Contains (zvuk.clip, klipy);
		Assert.True (zvuk.isPlaying);
	}

	[Fact]
	public void KunaiTurnsByDegreesPerSecond () {
		var kunai = Go ("Kunai").AddComponent<KunaiRotation> ();
		kunai.ySpeed = 90;
		// 60 frames at 90 degrees per second make a quarter turn about y.
		Engine.Run (1);
		AssertRotation (Quaternion.Euler (0, 90, 0), kunai.transform.rotation);
	}

	[Fact]
	public void AnimationsRunOnlyNearPlayer () {
		var hrac = Go ("_Ninja", "Player");
		var mumie = Go ("Mumie");
		var animator = mumie.AddComponent<Animator> ();
		var o = mumie.AddComponent<optimalizaceAnimace> ();
		o.child = Go ("Deti").transform;
		var deti = o.child.gameObject.AddComponent<Animator> ();
		var dite = Go ("Dite");
		dite.transform.parent = o.child;
		var ditete = dite.AddComponent<Animator> ();
		var netopyr = Go ("Netopyr");
		var animace = netopyr.AddComponent<Animation> ();
		netopyr.AddComponent<optimalizaceAnimace> ();
		// The mumie stands at the origin, so the player is 60 away here and 40 away below; every
		// Animator and the Animation is off at 60 and on again at 40.
		hrac.transform.position = new Vector3 (0, 0, 60);
		Engine.Run (1.1f);
		Assert.False (animator.enabled || deti.enabled || ditete.enabled || animace.enabled);
		hrac.transform.position = new Vector3 (0, 0, 40);
		Engine.Run (1);
		Assert.True (animator.enabled && deti.enabled && ditete.enabled && animace.enabled);
	}

	[Fact]
	public void ScreenshotKeysSaveNumberedFiles () {
		// A fresh temporary folder for each run keeps earlier screenshot files out of the checks.
		Directory.SetCurrentDirectory (Directory.CreateTempSubdirectory ().FullName);
		var kamera = Go ("Kamera");
		kamera.AddComponent<screenshots> ();
		kamera.AddComponent<takeScreenShot> ().reset = true;
		PlayerPrefs.SetInt ("number", 5);
		Engine.Frame ();
		// A press reads only in the next frame, so each key gets its own Frame.
		foreach (var key in new[] { KeyCode.Space, KeyCode.Space, KeyCode.G, KeyCode.G }) {
			Engine.Press (key);
			Engine.Frame ();
		}
		Assert.True (File.Exists ("screen1.png") && File.Exists ("screen2.png"));
		Assert.True (File.Exists ("ScreenShot-1280X720-0.png") && File.Exists ("ScreenShot-1280X720-1.png"));
		Assert.Equal (2, PlayerPrefs.GetInt ("number"));
	}

	[Fact]
	public void MirrorCameraRendersIntoReflectionWithCullingReversed () {
		Go ("Voda").AddComponent<MirrorReflection> ();
		var kamera = Go ("Kamera").AddComponent<Camera> ();
		kamera.gameObject.AddComponent<ReflectionCameraControl> ();
		Engine.Frame ();
		// Render messages are sent by hand, since no camera renders here; culling is reversed only
		// between them.
		kamera.SendMessage ("OnPreRender");
		Assert.True (GL.invertCulling);
		kamera.SendMessage ("OnPostRender");
		Assert.False (GL.invertCulling);
		Assert.NotNull (MirrorReflection.m_ReflectionTexture);
		Assert.Same (MirrorReflection.m_ReflectionTexture, kamera.targetTexture);
		kamera.SendMessage ("OnPreRender");
		// Destroyed between pre- and post-render, the camera gets OnDestroy in the next Frame, and
		// culling must be back to normal after it.
		Object.Destroy (kamera.gameObject);
		Engine.Frame ();
		Assert.False (GL.invertCulling);
	}
}
