/*
 * Game state entered on winning a level: it freezes time, opens the victory window, or the
 * end-game window for later levels, plays cheering on that window and requests an interstitial if
 * none is pending; OnExit restores normal time.
 */
using UnityEngine;

public class Victory : IGameState {
    public void Initialize(int index) {
    }

    public void OnEnter() {
		GoogleAnalytics.instance.LogScreen("Victory level "+(GameManager.Instance.currentLevelIndex-1));
        Time.timeScale = 0;
        GameObject spawnedVictoryWindow;
        // Index minus one chooses the window: index 3 gives 2, so the victory window opens; index
        // 4 gives 3, so the end-game window opens.
        if (GameManager.Instance.currentLevelIndex - 1 < 3) {
            spawnedVictoryWindow = Object.Instantiate(GameManager.Instance.prefabs.windowVictory) as GameObject;
        } else {
            spawnedVictoryWindow = Object.Instantiate(GameManager.Instance.prefabs.windowEndGame) as GameObject;
        }
        SoundManager.Instance.StopLoopedSound();
        SoundManager.Instance.PlaySound("sfx_cheering", spawnedVictoryWindow);
        if (!GameManager.Instance.isInterstitialPending()) {
            AdMediator.showInterstitial();
            GameManager.Instance.setInterstitialPending(true);
        }
    }

    public void OnExit() {
        Time.timeScale = 1;
    }

    public void Update() {
    }
}
