/*
 * A HUD diamond slot counts as taken while its image is enabled. Pop brings the slot in by scaling
 * it up from zero through iTween.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UiDimond : MonoBehaviour {
	public int id;
	// Shows while the slot is taken.
	[SerializeField]
	private Image image;

	public void SetIsTaken(bool isTaken) {
		image.enabled = isTaken;
	}

	public bool IsEmpty() {
		return !image.enabled;
	}

	public void Show() {
		SetIsTaken(true);
	}

	public void Remove() {
		SetIsTaken(false);
	}

	/// <summary>
	/// The scale is set to zero at once, so the slot stays hidden during the delay. For example,
	/// growing to (1, 1, 1) covers √3 ≈ 1.73 units, which at speed 5 takes about 0.35 s after the
	/// delay.
	/// </summary>
	public void Pop(Vector3 scale, float delay) {
		transform.localScale = Vector3.zero;
		iTween.ScaleTo(gameObject, new Hashtable { { "scale", scale }, { "speed", 5f }, { "delay", delay } });
	}
}
