using UnityEngine;

public class VungleAdListener : MonoBehaviour
{
    #region other_vars

    /// <summary>
    /// Static so it outlives scene loads; the first listener to wake keeps its object, and any
    /// later copy is destroyed in Awake.
    /// </summary>
    private static bool _instanceFound = false;
    public AudioSource Sound_new_coin;
    public UIButton Vungle_btn;

    #endregion
    // toggle to output log statements
    public bool debug = true;

    #region scripts

    public static Main mm = null;

    #endregion
    private void Awake()
    {
        // only keep 1 instance of VungleAdAgent in the scene.  if we already found the instance, destroy this object
        VungleAdAgent.RetainGameObject(ref _instanceFound, gameObject, null);

        // initialize the ad agent API's
        VungleAd.Instance();

        // Adds a fresh AudioSource rather than reusing one, so the coin clip plays from this
        // object regardless of other sources on it.
        Sound_new_coin = (AudioSource)gameObject.AddComponent("AudioSource");
        AudioClip clip2 = (AudioClip)Resources.Load("Sounds/sound_new_coin");
        Sound_new_coin.clip = clip2;

       // Assumes a "Vungle_btn" object with a UIButton exists when this wakes; this object outlives
       // scene loads, so the cache handlers below look the button up again once it is destroyed.
       Vungle_btn  = GameObject.Find("Vungle_btn").GetComponent<UIButton>();

    } // Awake

	void  OnEnable()
    {
        // register for Vungle ad events
        VungleAdAgent.OnAdCached += OnAdCached;
        // Handlers subscribe here and are removed in OnDisable, so a disabled or destroyed
        // listener is never left on the static events.
        VungleAdAgent.OnFailedToCacheAd += OnFailedToCacheAd;
        VungleAdAgent.OnAdStarted += OnAdStarted;
        VungleAdAgent.OnAdEnded += OnAdEnded;
        VungleAdAgent.OnAdViewed += OnAdViewed;
    }

    void OnDisable()
    {
        // unregister for Vungle ad events
        VungleAdAgent.OnAdCached -= OnAdCached;
        VungleAdAgent.OnFailedToCacheAd -= OnFailedToCacheAd;
        VungleAdAgent.OnAdStarted -= OnAdStarted;
        VungleAdAgent.OnAdEnded -= OnAdEnded;
        VungleAdAgent.OnAdViewed -= OnAdViewed;
    }

    // these functions correspond to the VungleAd delegate functions declared at the bottom of VungleAdAgent.cs
 
    void OnAdCached()
    {
        if (debug)
            Debug.Log(GetType().ToString() + " - OnAdCached() Fired.");
         // Setting state as well as enabled keeps the button's look in step with whether it can be
         // pressed.
         if (Vungle_btn == null) Vungle_btn = GameObject.Find("Vungle_btn").GetComponent<UIButton>();
         Vungle_btn.enabled=true;
		 Vungle_btn.state=UIButtonColor.State.Normal;
    }

    void OnFailedToCacheAd(string err)
    {
        if (debug)
            Debug.Log(GetType().ToString() + " - OnFailedToCacheAd() Fired. Error: " + err);

         if (Vungle_btn == null) Vungle_btn = GameObject.Find("Vungle_btn").GetComponent<UIButton>();
         Vungle_btn.enabled=false; 
        Vungle_btn.state=UIButtonColor.State.Disabled;
       
    }
 
    void OnAdStarted()
    {
        if (debug)
            Debug.Log(GetType().ToString() + " - OnAdStarted() Fired.");
    }

    void OnAdEnded()
    {
	 
        if (debug)
            Debug.Log(GetType().ToString() + " - OnAdEnded() Fired.");
    }
	  

    // this event is fired on completion of every ad viewed
    void OnAdViewed(float watchedSeconds, float videoDurationSeconds, bool isCompletedView)
    {
        string outputString = string.Format("{0} - OnAdViewed() Fired. watchedSeconds: {1:f2}, videoDurationSeconds: {2:f2}, isCompletedView: {3}", GetType().ToString(), watchedSeconds, videoDurationSeconds, isCompletedView.ToString());
        Debug.Log(outputString);
		
		Debug.Log("!!!!___Vungle end");
        // Awards 5 coins on every viewed ad, whether or not isCompletedView is true; with no saved
        // "Coin_cnt" the balance starts from 0.
        int value = PlayerPrefs.GetInt("Coin_cnt");
        value += 5;
        PlayerPrefs.SetInt("Coin_cnt", value);
        Sound_new_coin.Play();
        // The label is looked up on every view, so the coin counter must exist in whatever scene
        // is loaded when the ad ends.
        UILabel LBL_COINS_txt = GameObject.Find("Coin_cnt_txt").GetComponent < UILabel>();
        LBL_COINS_txt.text = value.ToString();
    }

} // VungleAdListener
