/*
 * On any 2D trigger contact, the diamond turns its own object off and reports itself through
 * CollectablesManager.
 */
using UnityEngine;

namespace Collectables {
	public class Dimond : MonoBehaviour {
		public int id;

		private void OnTriggerEnter2D(Collider2D other) {
			gameObject.SetActive(false);
			CollectablesManager.Collect(this);
		}
	}
}
