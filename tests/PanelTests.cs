/*
 * Tests the in-game recording panel in five variants. LayOut builds a car carrying its control
 * component, five objects the panel is expected to hide, and the panel wired to them, and stores
 * these in the shared fields. Every test calls LayOut first, then drives the panel with clicks
 * given as screen fractions. The assertions check time scale, which objects are active, the car
 * controls and the Everyplay recording, sharing and face-camera state.
 */
using System;
using UnityEngine;
using Xunit;
using static Screens;

public class PanelTests : Scene
{
	GameObject[] hidden;
	Behaviour carControls;
	dynamic panel;

	/// <summary>
	/// Sets the "rec" pref before the panel exists, so the panel starts with recording allowed.
	/// Both component types arrive as Type values, so AddComponent is made generic by reflection.
	/// </summary>
	void LayOut(Type panelType, Type carComponent)
	{
		PlayerPrefs.SetInt("rec", 1);
		GameObject car = Object("Car");
		carControls = (Behaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(carComponent).Invoke(car, null);
		hidden = new[] { Object("pause"), Object("mp"), Object("gui"), Object("vc"), Object("tym") };
		// The panel is dynamic so its pause, mp, gui, vc and tym fields can be assigned for any of
		// the five panel types.
		panel = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(panelType).Invoke(Object("panel"), null);
		(panel.pause, panel.mp, panel.gui, panel.vc, panel.tym) = (hidden[0], hidden[1], hidden[2], hidden[3], hidden[4]);
		// One frame lets the new components start before any click or assertion.
		Host.Frame(0.1f);
	}

	/// <summary>
	/// The frame after the click lets the panel react before the caller asserts.
	/// </summary>
	static void Press(float x, float y)
	{
		ClickAt(x, y);
		Host.Frame(0.1f);
	}

	void OpenPanel() => Press(0.95f, 0.35f);

	/// <summary>
	/// Each row pairs a panel type with the Level value it must write to the recording metadata and
	/// the car control type it must disable.
	/// </summary>
	[Theory]
	[InlineData(typeof(video), 1, typeof(onegui))]
	[InlineData(typeof(videos), 2, typeof(guiscreen))]
	[InlineData(typeof(vid), 3, typeof(guiscreen))]
	[InlineData(typeof(vide), 4, typeof(guiscreen))]
	[InlineData(typeof(vides), 5, typeof(guiscreen))]
	public void ThePanelPausesRecordsSharesAndRestoresThePlay(Type panelType, int level, Type carComponent)
	{
		LayOut(panelType, carComponent);
		// Before opening, a button is expected at 0.894 of the screen width. The open click at
		// 0.95 falls to its right.
		Assert.Contains(GUI.drawn, d => d.kind == "Button" && d.rect.x == Screen.width * 0.894f);
		OpenPanel();
		Assert.Equal(0f, Time.timeScale);
		Assert.All(hidden, o => Assert.False(o.activeInHierarchy));
		Assert.False(carControls.enabled);
		// Share Video must stay hidden until a recording has ended.
		Assert.True(Shows("Record") && Shows("Face Camera") && !Shows("Share Video"));
		Press(0.3f, 0.3f);
		Assert.True(Everyplay.IsRecording);
		Press(0.3f, 0.3f);
		Assert.False(Everyplay.IsRecording);
		Assert.Equal(level, Everyplay.Metadata["Level"]);
		Assert.Equal(1, Everyplay.SharingModalShown);
		// Share Video is expected only after one further frame, not on the frame the recording
		// stopped.
		Host.Frame(0.1f);
		Assert.True(Shows("Share Video"));
		Press(0.7f, 0.7f);
		Assert.Equal(2, Everyplay.SharingModalShown);
		Press(0.7f, 0.3f);
		Assert.Equal(1, Everyplay.EveryplayShown);
		// The corner click closes the panel and must undo everything the open click did.
		Press(0.05f, 0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.All(hidden, o => Assert.True(o.activeInHierarchy));
		Assert.True(carControls.enabled);
	}

	[Fact]
	public void WithoutRecNothingIsDrawn()
	{
		LayOut(typeof(vid), typeof(guiscreen));
		// Cleared after LayOut, so the open click and two frames must draw nothing and leave time
		// running.
		PlayerPrefs.SetInt("rec", 0);
		ClickAt(0.95f, 0.35f);
		Frames(2);
		Assert.Empty(GUI.drawn);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheFaceCameraAsksForPermissionAndStartsWhenItComes()
	{
		LayOut(typeof(video), typeof(onegui));
		OpenPanel();
		Press(0.3f, 0.7f);
		// Without camera permission the press does not start the session, even after a further
		// frame.
		Assert.False(Everyplay.FaceCamIsSessionRunning());
		Host.Frame(0.1f);
		Assert.False(Everyplay.FaceCamIsSessionRunning());
		Everyplay.CameraPermission = true;
		Press(0.3f, 0.7f);
		Host.Frame(0.1f);
		Assert.True(Everyplay.FaceCamIsSessionRunning());
		// Once permission is granted, the session starts and sets the expected preview position
		// and side width.
		Assert.Equal((879, 108, 162), (Everyplay.PreviewX, Everyplay.PreviewY, Everyplay.PreviewSideWidth));
	}

	[Fact]
	public void OnceGrantedTheFaceCameraButtonTogglesTheSession()
	{
		Everyplay.CameraPermission = true;
		LayOut(typeof(videos), typeof(guiscreen));
		OpenPanel();
		Press(0.3f, 0.7f);
		Host.Frame(0.1f);
		Assert.True(Everyplay.FaceCamIsSessionRunning());
		Press(0.3f, 0.7f);
		Assert.False(Everyplay.FaceCamIsSessionRunning());
		Press(0.3f, 0.7f);
		Assert.True(Everyplay.FaceCamIsSessionRunning());
	}

	[Fact]
	public void LeavingTheLevelStopsTheRecordingAndDropsThePermissionHandler()
	{
		Everyplay.CameraPermission = true;
		LayOut(typeof(vide), typeof(guiscreen));
		OpenPanel();
		Press(0.3f, 0.3f);
		// Two clicks with no frame between them, then the level load, so both take effect
		// together. Leaving must end both the recording and the face-camera session.
		ClickAt(0.3f, 0.7f);
		Application.LoadLevel("Menu");
		Host.Frame(0.1f);
		Host.Frame(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(Everyplay.IsRecording);
		Assert.False(Everyplay.FaceCamIsSessionRunning());
	}
}
