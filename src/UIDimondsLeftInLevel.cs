/*
 * Keeps a row of UI diamond slots in step with diamond events. Collecting a diamond fills and pops
 * the first empty slot, and removing one empties the last filled slot. The collect and remove
 * subscriptions last from enable to disable. The gameplay-initialized handler runs once, then
 * after a delay pops every slot and redraws them from the level's counts.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Controls UI dimonds animation
/// </summary>
public class UIDimondsLeftInLevel : MonoBehaviour {
    [SerializeField]
    private UiDimond[] dimonds;

    private void OnEnable() {
        Collectables.CollectablesManager.DiamondCollected += DiamondCollected;
        DiamondsManager.DiamondRemoved += RemoveDiamond;
    }

    private void Start() {
        GamePlay.Initialized += GamePlay_Initialized;
        // Until initialization redraws the row, three slots are shown with none taken, so the
        // array needs at least three entries.
        SetDimondsState(3, 0);
    }

    private void OnDisable() {
        Collectables.CollectablesManager.DiamondCollected -= DiamondCollected;
        DiamondsManager.DiamondRemoved -= RemoveDiamond;
    }

    private void RemoveDiamond(int id) {
        // Searching from the back empties the slot that was filled last, because GetEmptySlot
        // fills from the front.
        var _slot = GetHighestFilledSlot();
        if (_slot != null) {
            _slot.Remove();
        }
    }

    private void GamePlay_Initialized() {
        // Unsubscribing inside the handler makes the delayed redraw run only once for this
        // component.
        GamePlay.Initialized -= GamePlay_Initialized;
        StartCoroutine(UpdateUi(0.3f));
    }

    private void DiamondCollected(Collectables.Dimond collectable) {
        var _slot = GetEmptySlot();
        if (_slot == null) {
            return;
        }
        var _initialDimondScale = _slot.transform.localScale;
        _slot.Pop(_initialDimondScale, 0f);
        _slot.Show();
    }

    private IEnumerator UpdateUi(float delay) {

        yield return new WaitForSeconds(delay);
        Pop();
        var _diamondsCollected = DiamondsManager.GetCollectedDiamondsInLevel();
        var _diamondsInThislevel = DiamondsManager.GetDiamondCountInThisLevel();

        // If nothing has been collected in the current run, the count saved for this level is
        // shown instead, so 0 now and 2 saved shows 2 taken.
        if (_diamondsCollected == 0) {
            _diamondsCollected = DiamondsManager.AlreadyCollectedCountForThisLevel();
        }
        SetDimondsState(_diamondsInThislevel, _diamondsCollected);
    }

    private UiDimond GetDiamondById(int id) {
        foreach (var _dimond in dimonds) {
            if (_dimond.id == id) {
                return _dimond;
            }
        }
        return null;
    }

    private UiDimond GetEmptySlot() {
        for (int i = 0; i < dimonds.Length; i++) {
            var _dimond = dimonds[i];
            if (_dimond.IsEmpty()) {
                return _dimond;
            }
        }
        return null;
    }

    private UiDimond GetHighestFilledSlot() {
        for (int i = dimonds.Length - 1; i >= 0; i--) {
            var _dimond = dimonds[i];
            if (!_dimond.IsEmpty()) {
                return _dimond;
            }
        }
        return null;
    }

    private void HideDimonds() {
        foreach (var _dimond in dimonds) {
            _dimond.SetIsTaken(false);
        }
    }

    private void SetDimondsState(int dimondsInLevel, int count) {
        // Clearing every slot first keeps slots beyond dimondsInLevel untaken; with dimondsInLevel
        // 3 and count 2, slots 0 and 1 are taken and slot 2 is not.
        HideDimonds();
        int takenCount = 0;
        for (int i = 0; i < dimondsInLevel; i++) {
            if (takenCount < count) {
                dimonds[i].SetIsTaken(true);
            }
            else {
                dimonds[i].SetIsTaken(false);
            }
            takenCount++;
        }
    }

    private void Pop() {
        for (int i = 0; i < dimonds.Length; i++) {
            var _dimond = dimonds[i];
            var _initialDimondScale = _dimond.transform.localScale;
            // Each slot's delay grows by 0.01 seconds per index, so slot 2 waits 0.02 seconds and
            // the pops ripple from left to right.
            _dimond.Pop(_initialDimondScale, i * 0.01f);
        }
    }
}
