/*
 * Tweens this object to the world origin, waits a set pause, then has the spawner start a
 * character. StartSpawnLogic starts the chain. iTween calls ReachedPosition when the move ends,
 * which raises Reached and starts a coroutine that waits, spawns and raises Spawned.
 */
using UnityEngine;
using System.Collections;

public class GameIntroHandler : MonoBehaviour {

    [SerializeField] CharacterSpawner spawner;
    [SerializeField] iTween.EaseType travelEaseType;
    [SerializeField]float speed;
    [SerializeField]float restBeforeSpawn;

    public System.Action<bool> Reached;
    public System.Action<bool> Spawned;

    public void StartSpawnLogic(){
        MoveTo(Vector3.zero);
    }

    void MoveTo(Vector3 pos){
        Hashtable args = new Hashtable ();
        args.Add("position", pos);
        args.Add("speed", speed);
        args.Add("delay", 0.1f);
        args.Add("easetype", travelEaseType);
        // iTween sends this method name as a message to this object, so renaming ReachedPosition
        // silently breaks the chain.
        args.Add("oncomplete", "ReachedPosition");

        iTween.MoveTo(gameObject, args);
    }

    void ReachedPosition(){
        Reached?.Invoke(true);
        StartCoroutine (StartSpawning ());
    }

    IEnumerator StartSpawning(){
        yield return new WaitForSeconds (restBeforeSpawn);
            spawner.StartCharacter();
            Spawned?.Invoke(true);
    }
}
