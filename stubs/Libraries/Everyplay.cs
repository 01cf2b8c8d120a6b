// Stand-in for the Everyplay recording and sharing service: nothing is recorded or uploaded; it
// keeps the recording, metadata, face-camera session and screens asked for. The face camera's
// permission is the device's (host-set, not granted by default) and its answer comes next frame.
using System.Collections.Generic;

public static class Everyplay
{
	static bool permissionAsked, sessionRunning;

	public delegate void FaceCamPermissionEvent(bool granted);

	public static event FaceCamPermissionEvent FaceCamRecordingPermission;

	/// <summary>Host: the device's camera permission.</summary>
	public static bool CameraPermission { get; set; }
	public static bool IsRecording { get; private set; }
	public static readonly Dictionary<string, object> Metadata = new Dictionary<string, object>();
	public static int SharingModalShown { get; private set; }
	public static int EveryplayShown { get; private set; }
	public static int PreviewX { get; private set; }
	public static int PreviewY { get; private set; }
	public static int PreviewSideWidth { get; private set; }

	public static void StartRecording() => IsRecording = true;

	public static void StopRecording() => IsRecording = false;

	public static void SetMetadata(string key, object val) => Metadata[key] = val;

	public static void ShowSharingModal() => SharingModalShown++;

	public static void Show() => EveryplayShown++;

	public static void FaceCamRequestRecordingPermission() => permissionAsked = true;

	/// <summary>Runs only with the camera permission.</summary>
	public static void FaceCamStartSession() => sessionRunning |= CameraPermission;

	public static void FaceCamStopSession() => sessionRunning = false;

	public static bool FaceCamIsSessionRunning() => sessionRunning;

	public static void FaceCamSetPreviewPositionX(int x) => PreviewX = x;

	public static void FaceCamSetPreviewPositionY(int y) => PreviewY = y;

	public static void FaceCamSetPreviewSideWidth(int width) => PreviewSideWidth = width;

	internal static void AnswerPermissionRequest()
	{
		if (!permissionAsked)
			return;
		permissionAsked = false;
		FaceCamRecordingPermission?.Invoke(CameraPermission);
	}

	internal static void Reset()
	{
		permissionAsked = sessionRunning = IsRecording = CameraPermission = false;
		FaceCamRecordingPermission = null;
		Metadata.Clear();
		SharingModalShown = EveryplayShown = PreviewX = PreviewY = PreviewSideWidth = 0;
	}
}
