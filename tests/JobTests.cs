/*
 * Builds the sample scenes and steps Engine.Play to check the timed effects and the diamond HUD.
 * Parallel runs are turned off because Time.time, the coroutine queue and DiamondsManager are
 * static and shared. Each HUD test uses its own level number, so best counts stored by other tests
 * cannot fill its slots.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	[Fact]
	public void FlipCardShrinksSwapsGrowsPausesOnceAndWraps() {
		var (card, image) = Scene.FlipCard();
		// The plays add up, so the checks fall at 0.55, 1.45, 2.05, 2.75 and 3.15 s after the card
		// is built.
		Engine.Play(0.55f);
		Assert.Equal("edge", image.sprite.name);
		Engine.Play(0.9f);
		Assert.Equal(1f, card.transform.localScale.x);
		Engine.Play(0.6f);
		Assert.Equal("back", image.sprite.name);
		Engine.Play(0.7f);
		Assert.InRange(card.transform.localScale.x, 0.1f, 0.9f);
		Engine.Play(0.4f);
		Assert.Equal("front", image.sprite.name);
	}

	[Fact]
	public void DemoDataShowsPlaceholderUntilNameIsSet() {
		var data = new SaveGameFree.DemoData();
		Assert.Equal("[DemoData] Click Count: 0, Your Name: Enter Your Name", data.ToString());
		data.yourName = "Ada";
		Assert.EndsWith("Name: Ada", data.ToString());
	}

	[Fact]
	public void IntroGlidesToOriginThenSpawnsAfterRest() {
		var (intro, character) = Scene.Intro();
		bool reached = false, spawned = false;
		intro.Reached += value => reached = value;
		intro.Spawned += value => spawned = value;
		intro.StartSpawnLogic();
		Engine.Play(2.5f);
		// After 2.5 s the intro has reached the origin, but the character must still be hidden,
		// because the spawn waits out the rest after arrival.
		Assert.True(reached && !character.activeSelf && intro.transform.position.Equals(Vector3.zero));
		Engine.Play(1f);
		// One more second is enough for the spawn, and the character appears where the spawner
		// stands.
		Assert.True(spawned && character.activeSelf && character.transform.position.Equals(new Vector3(-3, 1, 0)));
	}

	[Fact]
	public void LevelStartPopsSlotsAndReplayShowsStoredCount() {
		var slots = Scene.Hud();
		Assert.Equal("[ ][ ][ ]", Scene.Slots(slots));
		Scene.StartLevel(10, 3);
		Engine.Play(0.35f);
		// At 0.35 s every slot is still under full scale, so the pop is still running.
		Assert.True(slots.All(slot => slot.transform.localScale.x < 1));
		Scene.Collect(1);
		Scene.Collect(2);
		// The new HUD shows two slots taken on the replay of level 10 even though nothing is
		// collected again. That count comes from the stored best.
		slots = Scene.Hud();
		Scene.StartLevel(10, 3);
		Engine.Play(1f);
		Assert.Equal("[x][x][ ]", Scene.Slots(slots));
		Assert.True(slots.All(slot => slot.transform.localScale.x == 1));
	}

	[Fact]
	public void CollectFillsNextEmptySlotUntilAllAreTaken() {
		var slots = Scene.Hud();
		Scene.StartLevel(20, 3);
		Engine.Play(1f);
		Assert.False(Scene.Collect(1).gameObject.activeSelf);
		Assert.Equal("[x][ ][ ]", Scene.Slots(slots));
		// A slot filled after the level has started sits at scale zero until more play runs its
		// pop.
		Assert.Equal(0f, slots[0].transform.localScale.x);
		Scene.Collect(2);
		Scene.Collect(3);
		Engine.Play(1f);
		// A fourth diamond with every slot taken changes no slot and restarts no pop, so each
		// scale stays at 1.
		Scene.Collect(4);
		Assert.True(slots.All(slot => !slot.IsEmpty() && slot.transform.localScale.x == 1));
	}

	[Fact]
	public void RemoveEmptiesLastTakenSlotOnlyForCollectedIds() {
		var slots = Scene.Hud();
		Scene.StartLevel(30, 3);
		Scene.Collect(1);
		Scene.Collect(2);
		// Removing id 1 empties the last taken slot, not slot 0. Id 9 was never collected, so
		// removing it raises nothing and leaves the slots as they were.
		DiamondsManager.RemoveDiamond(1);
		DiamondsManager.RemoveDiamond(9);
		Assert.Equal("[x][ ][ ]", Scene.Slots(slots));
	}
}
