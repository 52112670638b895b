using UnityEngine;

/// <summary>
/// Switches the camera between its back view, where CameraMove leaves it, and the top view.
/// </summary>
public class KTCamera : MonoBehaviour
{
	public Vector3 topPos;

	public Vector3 topAngles;

	private Constants.CameraState cameraState;

	public void SwitchCamera()
	{
		CameraMove cameraMove = base.gameObject.GetComponent<CameraMove>();
		// Waits for the intro to put the camera in its back view.
		if (!cameraMove.IsAnimDone)
		{
			return;
		}
		bool isTop = this.cameraState != Constants.CameraState.kCameraTop;
		this.cameraState = (isTop ? Constants.CameraState.kCameraTop : Constants.CameraState.kCameraBack);
		base.transform.localPosition = (isTop ? this.topPos : cameraMove.targetPos);
		base.transform.localEulerAngles = (isTop ? this.topAngles : cameraMove.targetAngles);
		// SmoothFollow follows in the back view only.
		base.gameObject.GetComponent<SmoothFollow>().enabled = !isTop;
	}
}
