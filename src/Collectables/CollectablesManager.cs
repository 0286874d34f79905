/*
 * Records a collected diamond's id in DiamondsManager before raising DiamondCollected, so
 * listeners already see the new count.
 */
namespace Collectables {
	public static class CollectablesManager {
		public static event System.Action<Dimond> DiamondCollected;

		public static void Collect(Dimond dimond) {
			DiamondsManager.AddDiamond(dimond.id);
			DiamondCollected?.Invoke(dimond);
		}
	}
}
