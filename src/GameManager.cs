/*
 * Acts as the hub of a game session: at start it loads player settings through PlayerInfo, creates
 * one object per game state and hands them to a StateManager, then switches scenes with
 * coroutines. Each scene switch pushes the loading state, shows the "Loading" scene, waits up to
 * three seconds while an interstitial is pending, loads the target scene additively, destroys the
 * LOADING-tagged object and moves to the next state. Update passes each frame to the current state
 * and opens the pre-close window on Escape. Interstitials are coordinated through the
 * interstitialPending flag, which Start, the two-minute timer and Victory set after requesting an
 * ad, and which LateUpdate clears.
 */
using UnityEngine;
using System.Collections;

public class GameManager : Singleton<GameManager> {

    private const float MIN_LOADING_TIME = 0.1f;

    public Prefabs prefabs;

    public int currentLevelIndex;

    public int currentVehicleIndex = 0;

    private int currentCameraIndex;

    private int currentColorIndex;

    public int currentGear = 0;

    public float acumWheelRotation = 0;
    public bool accelerating = false;
    public bool dropingMode = false;
    /// <summary>
    /// Starts at 100 and is recomputed for each level in LoadLevelRoutine.
    /// </summary>
    private float currentTime = 100;
    /// <summary>
    /// Starts at 3 and is set to three times the level index in LoadLevelRoutine.
    /// </summary>
    private int currentLevel = 3;
    private int coins = 0;


    public float soundVolume = 1;

    public bool busCanMove = true;

    public StateManager stateManager;

    public GameStates gameStates;

    private bool preCloseStatus;

    /// <summary>
    /// Set right after an interstitial is requested; LateUpdate shows one more and clears it, and
    /// the loading coroutines wait on it for at most three seconds.
    /// </summary>
    private bool interstitialPending;

    /// <summary>
    /// The VEHICLE-tagged object this manager follows in LateUpdate; it is searched for again
    /// whenever it is missing.
    /// </summary>
    private GameObject mainPosition;

    /// <summary>
    /// Create all possible gameStates objects
    /// </summary>
    void Start() {
        Time.timeScale = 1;
        PlayerInfo.Init();
        PlayerInfo.currentPlay++;
        // The play counter cycles from 1 to 4: a stored 4 becomes 5 here and wraps to 1.
        if (PlayerInfo.currentPlay > 4)
        {
            PlayerInfo.currentPlay = 1;
        }

        PlayerInfo.SaveValues();

        // Sound on sets both NGUI's volume and this field to 1; sound off sets both to 0.
        if ( PlayerInfo.soundOn)
        {
            NGUITools.soundVolume = 1;
            soundVolume = 1;
        }
        else
        {
            NGUITools.soundVolume = 0;
            soundVolume = 0;
        }
      
        currentLevelIndex = PlayerInfo.currentUnlockedLevel;

        // Initial is set as the base state so that later loading states are pushed on top of it.
        stateManager = new StateManager();
        gameStates.initial = new Initial();
        gameStates.actionPhase = new ActionPhase();
        gameStates.pause = new Pause();
        gameStates.victory = new Victory();
        gameStates.defeat = new Defeat();
        gameStates.loading = new Loading();
        stateManager.SetState(gameStates.initial);


       AdMediator.initAdNetworks();

       // The flag is still false at this point, so the first interstitial is requested here and
       // LateUpdate shows another and clears the flag.
       if (!Instance.isInterstitialPending())
       {

           AdMediator.showInterstitial();
           setInterstitialPending(true);
       }
      

        StartCoroutine(InitialLoading());
        // This coroutine restarts itself, so it keeps requesting ads for as long as this object
        // runs.
        StartCoroutine(showFullScreenAdRoutine());

        mainPosition = GameObject.FindGameObjectWithTag("VEHICLE");
    }

    /// <summary>
    /// Handle Escape key press
    /// </summary>
    void Update() {
        stateManager.GetCurrentState().Update();
        // The pre-close flag stops repeated Escape presses from opening a second window.
        if (Input.GetKeyDown(KeyCode.Escape) && !isPreCloseOpen())
        {
            Instantiate(Instance.prefabs.windowPreClose);
            setPreClose(true);
            // A time scale of 0 stops time-based motion while the window is open.
            Time.timeScale = 0;
            AdMediator.hideBanner();
            // When the rotating tractor is present, its body and four wheels are hidden by looking
            // them up by object name.
            if (GameObject.Find("rotatingTractor"))
            {

                GameObject.Find("body").renderer.enabled = false;

                GameObject.Find("Whl RL").renderer.enabled = false;
                GameObject.Find("Whl RR").renderer.enabled = false;
                GameObject.Find("Whl FL").renderer.enabled = false;
                GameObject.Find("Whl FR").renderer.enabled = false;

            
            }
            
        }
    }


    void LateUpdate()
    {
        // A destroyed Unity object tests false, so following resumes once a new VEHICLE-tagged
        // object appears.
        if (mainPosition)
        {
            gameObject.transform.position = mainPosition.transform.position;
        }
        else
        {
            mainPosition = GameObject.FindGameObjectWithTag("VEHICLE");
        }

       

        if (Instance.isInterstitialPending())
        {
            AdMediator.showInterstitial();
            setInterstitialPending(false);
        }
    }

    IEnumerator InitialLoading()
    {
        stateManager.PushState(gameStates.loading);
        Application.LoadLevel("Loading");
        // Yielding one frame lets the Loading scene come up before the additive load starts.
        yield return null;

        if (interstitialPending)
        {
            float interstitialLoadingTime = 0;
            // Waits at most 3 seconds of scaled time, and stops early once LateUpdate clears the
            // flag.
            while (interstitialLoadingTime < 3 && interstitialPending)
            {
                interstitialLoadingTime += Time.deltaTime;
                yield return null;
            }
        }

        AsyncOperation asyncOperation = Application.LoadLevelAdditiveAsync("MainMenu");
        while (!asyncOperation.isDone)
        {
            yield return null;
        }
        // Removing the loading object after the additive load leaves only the main menu scene in
        // view.
        DestroyImmediate(GameObject.FindGameObjectWithTag("LOADING"));
        Instantiate(prefabs.windowMainMenu);
        // Popping the loading state returns control to the state beneath it.
        stateManager.PopState();
    }

    /// <summary>
    /// Start level loading process. Use LoadLevelRoutine
    /// </summary>
    public void LoadLevel(int levelIndex) {
        Instance.currentLevelIndex = levelIndex;
        StartCoroutine(LoadLevelRoutine());
    }

    void startFullScreenTimer()
    {
        if (!Instance.isInterstitialPending())
        {

            AdMediator.showInterstitial();
            setInterstitialPending(true);
        }
    }

    /// <summary>
    /// Show interstitial ad every 2 min
    /// </summary>

    IEnumerator showFullScreenAdRoutine()
    {
        // WaitForSeconds uses scaled time, so the 120-second delay does not advance while the time
        // scale is 0.
        yield return new WaitForSeconds(2*60);
        startFullScreenTimer();
        StartCoroutine(showFullScreenAdRoutine());
    }



    /// <summary>
    /// Unload current scene and load new scene
    /// </summary>
    IEnumerator LoadLevelRoutine() {
       
        // Driving values are reset so the new level starts with the vehicle at rest in gear 0.
        currentGear = 0;
        accelerating = false;
        acumWheelRotation = 0;
        // Equals 200 times the index plus 100; for example, index 1 gives 300, index 2 gives 600 -
        // 100 = 500, and index 3 gives 700.
        currentTime = Instance.currentLevelIndex * 300 - 100 * (Instance.currentLevelIndex - 1);
        currentLevel = Instance.currentLevelIndex * 3; 
        stateManager.PushState(gameStates.loading);
        Application.LoadLevel("Loading");
        yield return null;

        if (interstitialPending)
        {
            float interstitialLoadingTime = 0;
            while (interstitialLoadingTime < 3 && interstitialPending)
            {
                interstitialLoadingTime += Time.deltaTime;
                yield return null;
            }
        }

        // The scene name pads the index to three digits, so index 7 loads "Level007".
        AsyncOperation asyncOperation = Application.LoadLevelAdditiveAsync("Level" + Instance.currentLevelIndex.ToString("000")); 
        while (!asyncOperation.isDone) {
            yield return null;
        }
        DestroyImmediate(GameObject.FindGameObjectWithTag("LOADING"));
        // Loading is not popped here; actionPhase is pushed on top of it.
        stateManager.PushState(gameStates.actionPhase);
    }

    public void BackToMenu() {
        StartCoroutine(BackToMenuRoutine());
    }

    IEnumerator BackToMenuRoutine() {
        stateManager.PushState(gameStates.loading);
        Application.LoadLevel("Loading");
        yield return null;

        if (interstitialPending)
        {
            float interstitialLoadingTime = 0;
            while (interstitialLoadingTime < 3 && interstitialPending)
            {
                interstitialLoadingTime += Time.deltaTime;
                yield return null;
            }
        }

        AsyncOperation asyncOperation = Application.LoadLevelAdditiveAsync("MainMenu");
        while (!asyncOperation.isDone) {
            yield return null;
        }
        DestroyImmediate(GameObject.FindGameObjectWithTag("LOADING"));
        // SetState replaces the state instead of popping, and the level selection window then
        // opens over the menu.
        stateManager.SetState(gameStates.initial);
        Instantiate(prefabs.windowLevelSelection);
    }

    public void IncrementLevel()
    {
        currentLevelIndex++;
        // The unlocked level only goes up, and it is saved only when it grows.
        if (currentLevelIndex > PlayerInfo.currentUnlockedLevel)
        {
            PlayerInfo.currentUnlockedLevel = currentLevelIndex;
            PlayerInfo.SaveValues();
        }
    }

    /// <summary>
    /// Check if pre close dialog is open and prevent to open another dialog when using
    /// touch and go from/to android operating system. Use this because OnApplicationPause
    /// is called multiples times when a lost of focus happend.
    /// </summary>
    public bool isPreCloseOpen()
    {
        return preCloseStatus;
    }

    /// <summary>
    /// Set whether the pre close dialog is open, to prevent opening another dialog when using
    /// touch and go from/to android operating system. Use this because OnApplicationPause
    /// is called multiples times when a lost of focus happend.
    /// </summary>
    public void setPreClose(bool state)
    {
        preCloseStatus = state;
    }

    /// <summary>
    /// Check if there is an interstitial ad pending to show.
    /// </summary>
    public bool isInterstitialPending()
    {
        return interstitialPending;
    }

    /// <summary>
    /// Set whether there is an interstitial ad pending to show. 
    /// </summary>
    public void setInterstitialPending(bool state)
    {
        interstitialPending = state;
    }

    public int GetCurrentCameraIndex() {
        return currentCameraIndex;
    }

    public void SetCurrentCameraIndex(int index) {
        currentCameraIndex = index;
    }

    public int GetVehicleCurrentColor() {
        return currentColorIndex;
    }

    public void SetVehicleCurrentColor(int colorIndex) {
        currentColorIndex = colorIndex;
    }

    public float GetCurrentTime() {
        return currentTime;
    }

    public void SetCurrentTime(float newTime) {
        currentTime = newTime;
    }

    public int GetCurrentLevel()
    {
        return currentLevel;
    }

    public void SetCurrentLevel(int lv)
    {
        currentLevel = lv;
    }

    public int GetCoins()
    {
        return coins;
    }

    public void SetCoins(int newCoins)
    {
        coins = newCoins;
    }

}
