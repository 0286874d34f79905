/*
 * On Start, points DiamondsManager at its serialized level and diamond total, then raises
 * Initialized.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
	public static event System.Action Initialized;

	[SerializeField]
	private int level;
	[SerializeField]
	private int diamondsInLevel;

	private void Start() {
		DiamondsManager.StartLevel(level, diamondsInLevel);
		Initialized?.Invoke();
	}
}
