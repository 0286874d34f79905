/*
 * Level state is kept in static fields shared by every caller. StartLevel clears the collected ids
 * but keeps each level's best count, so a replayed level can still report its earlier best.
 */
using System.Collections.Generic;

// Counts the diamonds of the level being played, and keeps for each level the most ever collected.
public static class DiamondsManager {
	public static event System.Action<int> DiamondRemoved;

	/// <summary>
	/// diamondCount holds the level's total as given to StartLevel, not the number collected.
	/// </summary>
	private static int level, diamondCount;
	/// <summary>
	/// This is a list, so collecting the same id twice counts twice.
	/// </summary>
	private static readonly List<int> collectedIds = new();
	private static readonly Dictionary<int, int> mostCollected = new();

	public static void StartLevel(int levelNumber, int diamondsInLevel) {
		level = levelNumber;
		diamondCount = diamondsInLevel;
		collectedIds.Clear();
	}

	public static void AddDiamond(int id) {
		collectedIds.Add(id);
		// The best count only grows. For example, if level 1 stored 2 and a replay collects one
		// diamond, Max(1, 2) keeps 2.
		mostCollected[level] = System.Math.Max(collectedIds.Count, AlreadyCollectedCountForThisLevel());
	}

	public static void RemoveDiamond(int id) {
		// Only an id in the list raises DiamondRemoved, and just one copy of it is removed. The
		// stored best count is left as it was.
		if (collectedIds.Remove(id)) {
			DiamondRemoved?.Invoke(id);
		}
	}

	public static int GetCollectedDiamondsInLevel() {
		return collectedIds.Count;
	}

	public static int GetDiamondCountInThisLevel() {
		return diamondCount;
	}

	public static int AlreadyCollectedCountForThisLevel() {
		// A level with nothing collected yet gives 0.
		return mostCollected.GetValueOrDefault(level);
	}
}
