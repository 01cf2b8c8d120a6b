/*
 * Runs the race scripts on the host's frame loop and checks their visible effects: the crash
 * counter and end screen of slowmotion, camerachange, the avoidance of ainew and obsavoid, the
 * chase, rotating and minimap cameras, and the minimap arrows of marking and marking1. Each test
 * lays out objects with the Scene helpers and steps Host.Frame. It then sends collisions, touches
 * or field changes and asserts on transforms, flags and GUI.drawn. Tests that lay out more than
 * once call Host.Reset between layouts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Screens;

public class InRaceTests : Scene
{
	slowmotion crash;
	GameObject[] hiddenAtTheEnd;

	/// <summary>
	/// Wires a slowmotion on the player body. bk and menu2 start hidden so the end screen can be
	/// seen to appear. The guiscreen sits on an object named Car because the first test finds it by
	/// that name.
	/// </summary>
	void LayOutCrash()
	{
		Object("Car").AddComponent<guiscreen>();
		Add<EventSystem>();
		crash = Add<slowmotion>("Player body");
		crash.crash = Add<ParticleSystem>();
		crash.vc = Add<VehicleControl>();
		(crash.tyres, crash.tyres1, crash.tyres2, crash.tyres3) = (Object("hub0").transform, Object("hub1").transform, Object("hub2").transform, Object("hub3").transform);
		// Only the third hub is yawed: Quaternion.Euler(0, 90, 0) * Vector3.forward is (1, 0, 0),
		// matching the (10, 0, 0) expected of clone 2 while clones 0 and 1 expect (0, 0, 10).
		crash.tyres2.rotation = Quaternion.Euler(0, 90, 0);
		(crash.tyre, crash.tyre1, crash.tyre2, crash.tyre3) = (Add<Rigidbody>("tyre0"), Add<Rigidbody>("tyre1"), Add<Rigidbody>("tyre2"), Add<Rigidbody>("tyre3"));
		hiddenAtTheEnd = new[] { Object("result"), Object("pause"), Object("minimap"), Object("gui"), Object("vcpad"), Object("cm") };
		(crash.result, crash.pause, crash.minimap, crash.gui, crash.vcpad, crash.cm) = (hiddenAtTheEnd[0], hiddenAtTheEnd[1], hiddenAtTheEnd[2], hiddenAtTheEnd[3], hiddenAtTheEnd[4], hiddenAtTheEnd[5]);
		(crash.bk, crash.menu2, crash.mainmenu2) = (Object("bk"), Object("menu2"), Object("mainmenu2"));
		crash.bk.SetActive(false);
		crash.menu2.SetActive(false);
		Host.Frame(0.1f);
	}

	/// <summary>
	/// One contact is enter, a frame, exit, a frame. The other object carries the tag under test,
	/// because the count goes by tag; the second test shows this with an object named rival.
	/// </summary>
	void Bump(string tag)
	{
		var other = new Collision(Object(tag));
		other.gameObject.tag = tag;
		crash.gameObject.SendMessage("OnCollisionEnter", other);
		Host.Frame(0.1f);
		crash.gameObject.SendMessage("OnCollisionExit", other);
		Host.Frame(0.1f);
	}

	[Theory]
	[InlineData("Amazon AFTB", true)]
	[InlineData("Amazon AFTM", true)]
	[InlineData("PC", false)]
	public void TheTenthBumpThrowsTheTyresAndEndsTheRace(string model, bool focused)
	{
		SystemInfo.deviceModel = model;
		// Recording starts first so the end of the race can be seen to stop it.
		Everyplay.StartRecording();
		LayOutCrash();
		for (int i = 1; i <= 10; i++)
			Bump("AI" + i);
		Assert.Equal(10, crash.went);
		// GameObject.Find returns only active objects, so finding each name with the "(Clone)"
		// suffix that Instantiate appends also shows that the clone is live.
		var clones = new[] { "tyre0(Clone)", "tyre1(Clone)", "tyre2(Clone)", "tyre3(Clone)" }.Select(n => GameObject.Find(n).GetComponent<Rigidbody>()).ToArray();
		Assert.Equal("(0.0, 0.0, 10.0)", clones[0].velocity.ToString());
		Assert.Equal("(0.0, 0.0, 10.0)", clones[1].velocity.ToString());
		Assert.Equal("(10.0, 0.0, 0.0)", clones[2].velocity.ToString());
		Assert.Equal(4, Enumerable.Range(0, 4).Count(i => GameObject.Find($"tyre{i}(Clone)")));
		Assert.True(crash.crash.enableEmission);
		Assert.All(hiddenAtTheEnd, o => Assert.False(o.activeInHierarchy));
		Assert.False(GameObject.Find("Car").GetComponent<guiscreen>().enabled);
		Assert.False(Everyplay.IsRecording);
		Assert.True(crash.bk.activeInHierarchy && crash.menu2.activeInHierarchy);
		Assert.True(Shows("You Have Been Smashed....!!!") && Shows("Game Over...!!!"));
		Assert.Equal(focused, EventSystem.current.currentSelectedGameObject == crash.mainmenu2);
		// Between them, the clicks at (0.25, 0.8) and (0.7, 0.8) are expected to open the sharing
		// modal once and Everyplay once.
		ClickAt(0.25f, 0.8f);
		Host.Frame(0.1f);
		ClickAt(0.7f, 0.8f);
		Host.Frame(0.1f);
		Assert.Equal((1, 1), (Everyplay.SharingModalShown, Everyplay.EveryplayShown));
	}

	[Fact]
	public void OnlyRivalsCountAndTimeIsSlowOnlyWhileTouchingUntilTheTenthBump()
	{
		LayOutCrash();
		var rival = new Collision(Object("rival"));
		rival.gameObject.tag = "AI10";
		crash.gameObject.SendMessage("OnCollisionEnter", rival);
		// No frame runs between enter and this check, so the slowdown to 0.3 must happen inside
		// the OnCollisionEnter handler; exit puts it back to 1.
		Assert.Equal(0.3f, Time.timeScale);
		crash.gameObject.SendMessage("OnCollisionExit", rival);
		Assert.Equal((1f, 1), (Time.timeScale, crash.went));
		Bump("car");
		Bump("AI11");
		Bump("Untagged");
		Assert.Equal(1, crash.went);
		// A repeated tag counts every time: eight AI2 bumps reach 9, one short of the end, so
		// nothing may yet be hidden, cloned, drawn or selected.
		for (int i = 0; i < 8; i++)
			Bump("AI2");
		Assert.Equal(9, crash.went);
		Assert.All(hiddenAtTheEnd, o => Assert.True(o.activeInHierarchy));
		Assert.Null(GameObject.Find("tyre0(Clone)"));
		Assert.Empty(GUI.drawn);
		Assert.Null(EventSystem.current.currentSelectedGameObject);
	}

	[Fact]
	public void TheCameraButtonShowsTheNextCameraAndWrapsAfterTheThird()
	{
		var switcher = Add<camerachange>();
		switcher.cameras = new[] { Object("cam0"), Object("cam1"), Object("cam2") };
		switcher.cameras[1].SetActive(false);
		switcher.cameras[2].SetActive(false);
		switcher.button = Add<GUITexture>();
		// The 100-pixel inset from (10, 10) holds the touch point (50, 50) but not (500, 50), and
		// the touch outside must change nothing.
		switcher.button.pixelInset = new Rect(10, 10, 100, 100);
		(switcher.camera2, switcher.vc, switcher.race, switcher.discbrake) = (Object(), Object(), Object(), Object());
		bool[] Shown() => switcher.cameras.Select(c => c.activeInHierarchy).ToArray();
		void Touch(TouchPhase phase, float x)
		{
			Host.Touch(phase, new Vector2(x, 50));
			Host.Frame(0.1f);
		}
		// Began already shows the next camera beside the current one, and Ended hides the old.
		Touch(TouchPhase.Began, 50);
		Assert.Equal(new[] { true, true, false }, Shown());
		Touch(TouchPhase.Ended, 50);
		Assert.Equal(new[] { false, true, false }, Shown());
		Touch(TouchPhase.Began, 500);
		Touch(TouchPhase.Ended, 500);
		Assert.Equal(new[] { false, true, false }, Shown());
		Touch(TouchPhase.Began, 50);
		Touch(TouchPhase.Ended, 50);
		Assert.Equal(new[] { false, false, true }, Shown());
		Touch(TouchPhase.Began, 50);
		Touch(TouchPhase.Ended, 50);
		Assert.Equal(new[] { true, false, false }, Shown());
	}

	/// <summary>
	/// Puts an ainew at the origin facing yaw, with its front point 2 units ahead on that heading
	/// and a radius-1.5 rival at (rivalX, 0, rivalZ). With ownTag the car also gets a radius-1
	/// collider at its own position, which checks that it does not react to itself. dist is 10, so
	/// a rival at z = 14 lies beyond it.
	/// </summary>
	ainew LayOutAvoidance(string rivalTag, float rivalZ, float rivalX = 1, string ownTag = null, float yaw = 0)
	{
		var ai = Add<ainew>("AI car", ownTag ?? "Untagged");
		ai.transform.rotation = Quaternion.Euler(0, yaw, 0);
		if (ownTag != null)
			ai.gameObject.AddComponent<Collider>().radius = 1;
		ai.dist = 10;
		ai.vc = Add<VehicleControl>();
		ai.frontpoint = Object("front");
		ai.frontpoint.transform.rotation = ai.transform.rotation;
		ai.frontpoint.transform.position = ai.transform.rotation * new Vector3(0, 0, 2);
		Collider rival = Add<Collider>("rival", rivalTag);
		rival.transform.position = new Vector3(rivalX, 0, rivalZ);
		rival.radius = 1.5f;
		Host.Frame(0.5f);
		return ai;
	}

	[Fact]
	public void AvoidanceBrakesAndTurnsAwayFromARivalButNotFromItself()
	{
		// With the rival ahead on the +x side, the car brakes to -0.01 and turns away, so yaw
		// lands between 181 and 359.
		var ai = LayOutAvoidance("AI6", 8);
		Assert.Equal(-0.01f, ai.vc.accel);
		Assert.InRange(ai.transform.eulerAngles.y, 181, 359);
		Host.Reset();
		ai = LayOutAvoidance("AI2", 14, ownTag: "AI5");
		Assert.Equal((0f, 0f), (ai.vc.accel, ai.transform.eulerAngles.y));
		Host.Reset();
		ai = LayOutAvoidance("AI2", 0, rivalX: -4, ownTag: "AI5");
		Assert.Equal(-0.01f, ai.vc.accel);
		Assert.InRange(ai.transform.eulerAngles.y, 1, 179);
		Host.Reset();
		ai = LayOutAvoidance("AI3", -6, rivalX: 0, yaw: 90);
		Assert.Equal(-0.01f, ai.vc.accel);
		Assert.InRange(ai.transform.eulerAngles.y, 1, 89);
	}

	/// <summary>
	/// AI7 and car at the spot where AI6 caused a brake, and AI1 beyond the distance, must all
	/// leave accel and yaw at 0.
	/// </summary>
	[Theory]
	[InlineData("AI7", 8)]
	[InlineData("car", 8)]
	[InlineData("AI1", 14)]
	public void AvoidanceIgnoresOtherTagsAndRivalsBeyondItsDistance(string tag, float z)
	{
		var ai = LayOutAvoidance(tag, z);
		Assert.Equal(0f, ai.vc.accel);
		Assert.Equal(0f, ai.transform.eulerAngles.y);
	}

	/// <summary>
	/// An obsavoid at the origin facing +z, with a target at (10, 0, 10) at a 45° bearing, an
	/// optional radius-2 rock at (1, 0, 10) and an optional radius-5 collider on the car itself.
	/// </summary>
	Quaternion Steer(bool obstacle, bool ownCollider)
	{
		var steering = Add<obsavoid>("Steering car");
		steering.target = Object("target").transform;
		steering.target.position = new Vector3(10, 0, 10);
		if (ownCollider)
			steering.gameObject.AddComponent<Collider>().radius = 5;
		if (obstacle)
		{
			var rock = Add<Collider>("rock");
			rock.transform.position = new Vector3(1, 0, 10);
			rock.radius = 2;
		}
		Host.Frame(0.5f);
		return steering.transform.rotation;
	}

	[Fact]
	public void ObstacleAvoidanceTurnsTowardTheTargetBentAwayFromObstaclesButNotFromItself()
	{
		// Half a second reaches 22.5°, half of the 45° bearing. The car's own sphere holds its
		// position, and the stub Raycast skips a sphere that holds the ray's origin; cases 3 and 4
		// expect what cases 1 and 2 do.
		Assert.Equal(22.5f, Steer(obstacle: false, ownCollider: false).eulerAngles.y, 2);
		Host.Reset();
		Assert.InRange(Steer(obstacle: true, ownCollider: false).eulerAngles.y, 45, 180);
		Host.Reset();
		Assert.Equal(22.5f, Steer(obstacle: false, ownCollider: true).eulerAngles.y, 2);
		Host.Reset();
		Assert.InRange(Steer(obstacle: true, ownCollider: true).eulerAngles.y, 45, 180);
	}

	[Fact]
	public void TheChaseCameraFollowsHeadingAndHeightWithDamping()
	{
		var chase = Add<SmoothFollow>("Main Camera");
		chase.target = Object("Car").transform;
		chase.target.rotation = Quaternion.Euler(0, 90, 0);
		chase.target.position = new Vector3(0, 2, 0);
		// A yaw of 27 after 0.1 s is 30% of the way to the target's 90°, so the camera is damped,
		// not snapped.
		Host.Frame(0.1f);
		Assert.Equal(27f, chase.transform.eulerAngles.y, 3);
		// Settled 10 units behind the target along its +x heading and 5 above: (-10, 7, 0) from
		// (0, 2, 0), looking forward and down.
		Frames(200);
		Assert.Equal((-10f, 7f, 0f), (Round(chase.transform.position.x), Round(chase.transform.position.y), Round(chase.transform.position.z) + 0f));
		Assert.Equal("(0.9, -0.4, 0.0)", chase.transform.forward.ToString());
	}

	[Fact]
	public void TheRotatingCameraTurnsThreeDegreesASecondOnAFixedStep()
	{
		Transform main = Object("Main Camera").transform;
		Add<CameraRotationEffect>();
		// Three degrees a second giving 3° means the ten frames add up to one second of fixed
		// steps at 0.05 s.
		Frames(10);
		Assert.Equal(0.05f, Time.fixedDeltaTime);
		Assert.Equal(3f, main.eulerAngles.y, 3);
	}

	[Fact]
	public void TheMinimapCameraFollowsAlongZOnly()
	{
		var map = Add<minimap>();
		map.transform.position = new Vector3(1, 50, 0);
		map.target = Object("Car");
		map.target.transform.position = new Vector3(7, 3, 42);
		Host.Frame(0.1f);
		Assert.Equal("(1.0, 50.0, 42.0)", map.transform.position.ToString());
	}

	/// <summary>
	/// A camera 50 up looking straight down on a 1000×800 screen, with the full rect and
	/// orthographicSize 5, gives aspect 1.25, so WorldToViewportPoint maps x to 0.5 + x / 12.5. Car
	/// i stands at x = i, and car 0, yawed 270°, is the player. dynamic fills marking and marking1
	/// alike.
	/// </summary>
	Transform[] LayOutArrows(MonoBehaviour arrows, int rivals)
	{
		Screen.width = 1000;
		Screen.height = 800;
		var view = arrows.gameObject.AddComponent<Camera>();
		view.transform.position = new Vector3(0, 50, 0);
		view.transform.rotation = Quaternion.Euler(90, 0, 0);
		var cars = Enumerable.Range(0, rivals + 1).Select(i => Object("car" + i).transform).ToArray();
		for (int i = 0; i <= rivals; i++)
			cars[i].position = new Vector3(i, 0, 0);
		cars[0].rotation = Quaternion.Euler(0, 270, 0);
		dynamic a = arrows;
		a.minimap = Add<Camera>("minimap");
		a.minimap.rect = new Rect(0.75f, 0.75f, 0.25f, 0.25f);
		a.me = cars[0];
		for (int i = 1; i <= rivals; i++)
			arrows.GetType().GetField("a" + i).SetValue(arrows, cars[i]);
		(a.meArrow, a.aiarrow) = (new Texture2D(), new Texture2D());
		Host.Frame(0.1f);
		return cars;
	}

	[Theory]
	[InlineData(typeof(marking), 10)]
	[InlineData(typeof(marking1), 7)]
	public void MinimapArrowsAreDrawnAtTheirViewportPointTurnedByHeadingWhileTheMapIsOn(System.Type kind, int rivals)
	{
		var arrows = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(kind).Invoke(Object("arrows"), null);
		LayOutArrows(arrows, rivals);
		Assert.Equal(rivals + 1, GUI.drawn.Count);
		var me = GUI.drawn[0];
		// The player maps to viewport x 0.5, and 1000 · (0.75 + 0.5 · 0.25) = 875, so the 8-wide
		// arrow starts 4 left, at 871. From the top, 800 · (1 - 0.875) = 100, and less 4 gives 96.
		Assert.Equal((871f, 96f, 8f), (me.rect.x, me.rect.y, me.rect.width));
		Assert.Equal((0f, -1f, 875f + 100f), (Round(me.matrix[0, 0]), Round(me.matrix[0, 1]), Round(me.matrix[0, 3])));
		var rival = GUI.drawn[1];
		// Rival 1 at x = 1 gives 0.5 + 1 / 12.5 = 0.58, and 1000 · (0.75 + 0.58 · 0.25) = 895,
		// with the rect starting half a pixel left of that.
		Assert.Equal(1000 * (0.75f + (0.5f + 1 / 12.5f) * 0.25f) - 0.5f, rival.rect.x, 3);
		Assert.Equal((1f, 0f), (Round(rival.matrix[0, 0]) * -1, Round(rival.matrix[0, 1])));
		((dynamic)arrows).minimap.enabled = false;
		Host.Frame(0.1f);
		Assert.Empty(GUI.drawn);
	}

	/// <summary>
	/// Rounds to three decimals so that float error does not fail exact compares.
	/// </summary>
	static float Round(float f) => (float)System.Math.Round(f, 3);
}
