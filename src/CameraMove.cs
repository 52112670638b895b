/*
 * Moves and rotates the object in local space to targetPos and targetAngles over one second. When
 * the motion ends it turns on SmoothFollow, and IsAnimDone reports that this has happened.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
	public Vector3 targetPos;

	public Vector3 targetAngles;

	private bool isAnimDone;

	public bool IsAnimDone
	{
		get
		{
			return this.isAnimDone;
		}
	}

	private void Start()
	{
		this.isAnimDone = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"time",
			1f,
			"islocal",
			true,
			"x",
			this.targetPos.x,
			"y",
			this.targetPos.y,
			"z",
			this.targetPos.z,
			"easetype",
			iTween.EaseType.linear,
			"onCompleteTarget",
			base.gameObject,
			"onComplete",
			"MovementComplete"
		}));
		// Both tweens share the same duration and callback, so MovementComplete runs once per
		// tween; the second run changes nothing.
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			"time",
			1f,
			"islocal",
			true,
			"x",
			this.targetAngles.x,
			"y",
			this.targetAngles.y,
			"z",
			this.targetAngles.z,
			"easetype",
			iTween.EaseType.linear,
			"onCompleteTarget",
			base.gameObject,
			"onComplete",
			"MovementComplete"
		}));
	}

	private void MovementComplete()
	{
		this.isAnimDone = true;
		base.gameObject.GetComponent<SmoothFollow>().enabled = true;
	}
}
