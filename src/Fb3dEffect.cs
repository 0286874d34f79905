/*
 * Flips an Image like a card by tweening its x scale between 1 and 0 with iTween, repeating
 * forever; each finished shrink shows the next sprite in the array, wrapping to the first after
 * the last.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Fb3dEffect : MonoBehaviour {

	[SerializeField]
	private Image renderer;
	[SerializeField]
	public Sprite[] imgsToEffect;
	[SerializeField]
	private float speed;
	[SerializeField]
	private float delay;
	[SerializeField]
	private iTween.EaseType easeType;
	
	private int index = 0;
	private bool zeroScale;
	private Vector3 current;

	private void Start () {
		
		current = Vector3.one;
		Restart();
	}

	private void Restart () {

		var newScale = Vector3.one;
		if (transform.localScale.x > 0) {
			newScale.x = 0;
		}

		Hashtable hash = new Hashtable();
		hash.Add("scale", newScale);
		hash.Add("speed", speed);

		// Only a shrink that starts while index is 1 waits, so the pause happens once per pass
		// through the sprites.
		if (newScale.x == 0 && index == 1) {
			hash.Add("delay", delay);
		}

		hash.Add("oncomplete", "OnComplete");
		hash.Add("easetype", easeType);

		iTween.ScaleTo(gameObject, hash);
	}

	private void OnComplete () {

		// A finished grow leaves the sprite unchanged and just starts the next shrink.
		if (transform.localScale.x < .1f) {

			index++;
			
			if (index >= imgsToEffect.Length) {
				index = 0;
			}

			renderer.sprite = imgsToEffect[index];
		}

		Restart();
	}
}
