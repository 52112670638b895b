// Stand-in for iTween, the tweening library: MoveTo and RotateTo move or turn the local transform
// linearly to the target over "time" seconds of frames, then send "onComplete" to "onCompleteTarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	private bool isRotation;

	private Vector3 from;

	private Vector3 to;

	private float time;

	private float elapsed;

	private GameObject onCompleteTarget;

	private string onComplete;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hashtable = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			hashtable[args[i]] = args[i + 1];
		}
		return hashtable;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween.Launch(target, args, false);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		iTween.Launch(target, args, true);
	}

	private static void Launch(GameObject target, Hashtable args, bool isRotation)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.isRotation = isRotation;
		tween.from = tween.Current;
		tween.to = new Vector3(iTween.Axis(args, "x", tween.from.x), iTween.Axis(args, "y", tween.from.y), iTween.Axis(args, "z", tween.from.z));
		// The easetype argument is ignored and motion is always linear, unlike iTween, whose
		// default ease is not linear.
		tween.time = (float)args["time"];
		tween.onCompleteTarget = args["onCompleteTarget"] as GameObject;
		tween.onComplete = args["onComplete"] as string;
	}

	private static float Axis(Hashtable args, string key, float current)
	{
		return args.ContainsKey(key) ? (float)args[key] : current;
	}

	private Vector3 Current
	{
		get
		{
			return this.isRotation ? base.transform.localEulerAngles : base.transform.localPosition;
		}
		set
		{
			if (this.isRotation)
			{
				base.transform.localEulerAngles = value;
			}
			else
			{
				base.transform.localPosition = value;
			}
		}
	}

	private void Update()
	{
		this.elapsed += Time.deltaTime;
		float t = Math.Min(this.elapsed / this.time, 1f);
		this.Current = new Vector3(this.from.x + (this.to.x - this.from.x) * t, this.from.y + (this.to.y - this.from.y) * t, this.from.z + (this.to.z - this.from.z) * t);
		if (t >= 1f)
		{
			// A finished tween is only disabled and stays on the object, unlike iTween, which
			// destroys its component.
			base.enabled = false;
			if (this.onCompleteTarget != null)
			{
				this.onCompleteTarget.SendMessage(this.onComplete);
			}
		}
	}
}
