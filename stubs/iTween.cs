// Stand-in for the iTween tween plug-in: ScaleTo and PunchScale run as real tweens of
// localScale, one iTween component each, stepped by the engine's frames.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool punch;
	bool done;
	float time;
	float elapsed;
	Vector3 start;
	Vector3 end;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		// A new scale tween stops the running ones of the object (a punch too, as both set the scale);
		// one that repeats a running scale tween is dropped.
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (!old.punch && !old.done && old.end == (Vector3)args["scale"] && old.time == System.Convert.ToSingle(args["time"]) && old.oncomplete == args["oncomplete"] as string)
			{
				return;
			}
		}
		foreach (iTween old in target.GetComponents<iTween>())
		{
			old.done = true;
			Destroy(old);
		}
		iTween tween = Add(target, System.Convert.ToSingle(args["time"]));
		tween.end = (Vector3)args["scale"];
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		iTween tween = Add(target, time);
		tween.punch = true;
		tween.end = amount;
	}

	static iTween Add(GameObject target, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.time = time;
		tween.start = target.transform.localScale;
		return tween;
	}

	void Update()
	{
		if (done)
		{
			return;
		}
		elapsed = Mathf.Min(elapsed + Time.deltaTime, time);
		float k = time > 0 ? elapsed / time : 1;
		if (k < 1)
		{
			// A punch swings around the start scale, dying away to it by the end.
			transform.localScale = punch ? start + end * (Mathf.Sin(Mathf.PI * k * 2) * (1 - k)) : Vector3.Lerp(start, end, k);
			return;
		}
		transform.localScale = punch ? start : end;
		done = true;
		Destroy(this);
		if (oncomplete != null && oncompletetarget)
		{
			oncompletetarget.SendMessage(oncomplete);
		}
	}
}
