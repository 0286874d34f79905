// A small working replacement for the iTween tween library: the calls and Hashtable keys that the
// project's scripts use. Tweens run as the engine's coroutines.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInOutQuad }

	static readonly iTween runner = new();

	public static void ScaleTo(GameObject target, Hashtable args) => runner.StartCoroutine(Tween(target, true, args));

	public static void MoveTo(GameObject target, Hashtable args) => runner.StartCoroutine(Tween(target, false, args));

	static IEnumerator Tween(GameObject target, bool scale, Hashtable args) {
		yield return new WaitForSeconds(Convert.ToSingle(args["delay"]));
		var transform = target.transform;
		var from = scale ? transform.localScale : transform.position;
		var to = (Vector3)args[scale ? "scale" : "position"];
		var duration = Vector3.Distance(from, to) / Convert.ToSingle(args["speed"]);
		for (float elapsed = 0; elapsed < duration; ) {
			yield return null;
			elapsed += Time.deltaTime;
			var t = Math.Min(elapsed / duration, 1);
			// Without an "easetype" key this stub eases linearly, whereas iTween's default ease is
			// easeOutExpo.
			if (args["easetype"] is EaseType.easeInOutQuad) {
				t = t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			}
			var value = Vector3.LerpUnclamped(from, to, t);
			if (scale) {
				transform.localScale = value;
			}
			else {
				transform.position = value;
			}
		}
		if (args["oncomplete"] is string method) {
			target.SendMessage(method);
		}
	}
}
