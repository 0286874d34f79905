/*
 * Puts the assigned character at the spawner's position and makes it active when StartCharacter is
 * called.
 */
using UnityEngine;

public class CharacterSpawner : MonoBehaviour {

	[SerializeField] GameObject character;

	public void StartCharacter(){
		character.transform.position = transform.position;
		character.SetActive(true);
	}
}
