/*
 * Runs the sample scenes one after another and prints how they change as play time passes. The
 * scenes are the flipping card, the intro glide and character spawn, the diamond HUD slots through
 * a level, and the save data's text.
 */
using UnityEngine;
using static System.Console;

var (card, image) = Scene.FlipCard();
for (int i = 0; i < 14; i++, Engine.Play(0.25f)) {
	WriteLine($"{Time.time:0.00} s: card width {card.transform.localScale.x:0.00}, sprite {image.sprite.name}");
}

var (intro, character) = Scene.Intro();
intro.Reached += value => WriteLine($"Reached({value})");
intro.Spawned += value => WriteLine($"Spawned({value})");
intro.StartSpawnLogic();
for (int i = 0; i < 5; i++, Engine.Play(1f)) {
	WriteLine($"{Time.time:0.00} s: intro at {intro.transform.position}, character out: {character.activeSelf}");
}

var slots = Scene.Hud();
void Show(string moment) => WriteLine($"HUD {moment}: {Scene.Slots(slots)}");
Show("before level 1 starts");
Scene.StartLevel(1, 3);
Engine.Play(1f);
Show("level 1 started");
Scene.Collect(7);
Show("diamond 7 collected");
// This takes id 7 out of the collected ids, but level 1's stored best stays at 1, so the rebuilt
// HUD's replay starts from that count.
DiamondsManager.RemoveDiamond(7);
Show("diamond 7 removed");
slots = Scene.Hud();
Scene.StartLevel(1, 3);
Engine.Play(1f);
Show("level 1 played again");

var data = new SaveGameFree.DemoData();
WriteLine(data);
data.yourName = "Ada";
WriteLine(data);
