/*
 * Builds the sample scenes' objects, filling their fields by name, and adds helpers that start a
 * level, collect a diamond and print the HUD slots.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: builds each job's scene objects, sets their serialized fields, calls OnEnable and Start.
public static class Scene {
	/// <summary>
	/// Fields come as alternating name and value pairs, e.g. ("speed", 2f, "delay", 0.5f), so the
	/// arguments must come in pairs. OnEnable is sent before Start, and both are sent only after
	/// every field is set, so each component starts with its full setup.
	/// </summary>
	static T Create<T>(params object[] fields) where T : Component, new() {
		var component = new GameObject().AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2) {
			Engine.Set(component, (string)fields[i], fields[i + 1]);
		}
		component.gameObject.SendMessage("OnEnable");
		component.gameObject.SendMessage("Start");
		return component;
	}

	public static (Fb3dEffect card, Image image) FlipCard() {
		Sprite[] sprites = [new() { name = "front" }, new() { name = "edge" }, new() { name = "back" }];
		var image = Create<Image>();
		// The card shows the first sprite, "front", before any flip runs.
		image.sprite = sprites[0];
		return (Create<Fb3dEffect>("renderer", image, "imgsToEffect", sprites, "speed", 2f, "delay", 0.5f, "easeType", iTween.EaseType.easeInOutQuad), image);
	}

	public static (GameIntroHandler intro, GameObject character) Intro() {
		var character = new GameObject();
		// The character starts hidden, so it only shows once the spawner turns it on.
		character.SetActive(false);
		var spawner = Create<CharacterSpawner>("character", character);
		// CharacterSpawner copies this position onto the character when it spawns it, which is why
		// the intro test expects (-3, 1, 0).
		spawner.transform.position = new(-3, 1, 0);
		var intro = Create<GameIntroHandler>("spawner", spawner, "travelEaseType", iTween.EaseType.easeInOutQuad, "speed", 4f, "restBeforeSpawn", 1f);
		intro.transform.position = new(0, 8, 0);
		return (intro, character);
	}

	public static UiDimond[] Hud() {
		// Each slot gets id 0, 1 or 2 and its own Image. The slots are fully started before
		// UIDimondsLeftInLevel receives the array.
		var slots = Enumerable.Range(0, 3).Select(i => Create<UiDimond>("id", i, "image", Create<Image>())).ToArray();
		Create<UIDimondsLeftInLevel>("dimonds", slots);
		return slots;
	}

	/// <summary>
	/// Each call adds a new GamePlay, and its Start resets DiamondsManager to this level.
	/// </summary>
	public static void StartLevel(int level, int diamonds) => Create<GamePlay>("level", level, "diamondsInLevel", diamonds);

	public static Collectables.Dimond Collect(int id) {
		var diamond = Create<Collectables.Dimond>("id", id);
		// Sending OnTriggerEnter2D with a new Collider2D runs the diamond's pickup. The pickup
		// turns the diamond off and records its id in DiamondsManager.
		diamond.gameObject.SendMessage("OnTriggerEnter2D", Create<Collider2D>());
		return diamond;
	}

	/// <summary>
	/// A slot with its image on prints "[x]" and one with its image off prints "[ ]". For example,
	/// with only the first slot taken this gives "[x][ ][ ]".
	/// </summary>
	public static string Slots(UiDimond[] slots) => string.Concat(slots.Select(slot => slot.IsEmpty() ? "[ ]" : "[x]"));
}
