using UnityEngine;
using System;
#if (UNITY_ANDROID)
using VunglePublisherSDK;
#endif

public class VungleAdAgent : MonoBehaviour
{
  // Iphone only
    #if UNITY_IPHONE
    [System.Runtime.InteropServices.DllImport ("__Internal")]
     private static extern void _setSoundEnabled (bool enable);
    [System.Runtime.InteropServices.DllImport ("__Internal")]
     private static extern bool _isAdCached ();
    [System.Runtime.InteropServices.DllImport ("__Internal")]
     private static extern void _cacheAd ();
    [System.Runtime.InteropServices.DllImport ("__Internal")]
     private static extern bool _playAd ();    
    #endif

    public static void SetAutoRotate(bool autoRotate)
    {
        #if UNITY_ANDROID
        Debug.Log("[VungleAdAgent] setAutoRotate: " + autoRotate.ToString());
        AndroidJavaClass vpo = new AndroidJavaClass("com.vungle.publisher.VunglePub");
        vpo.CallStatic("setAutoRotate", autoRotate);
        #endif
    }
  
  public static void SetSoundEnabled(bool enable)
  {
    #if UNITY_ANDROID
    Debug.Log("[VungleAdAgent] setSoundEnabled: " + enable.ToString());
    AndroidJavaClass vpo = new AndroidJavaClass("com.vungle.publisher.VunglePub");
    vpo.CallStatic("setSoundEnabled", enable);        
    #elif UNITY_IPHONE
    _setSoundEnabled (enable);
    #endif
  }

  public static string Version()
  {
    const string version = "3.1.1";
    Debug.Log("[VungleAdAgent] Version: " + version);
    return version;
  }

  public static bool IsAdCached()
  {
    #if UNITY_ANDROID
    AndroidJavaClass vpo = new AndroidJavaClass("com.vungle.publisher.VunglePub");
    bool adIsCached = vpo.CallStatic<bool>("isAdCached");
    Debug.Log("[VungleAdAgent] Is Ad Cached: " + adIsCached.ToString());
    return adIsCached;
    #elif UNITY_IPHONE
    bool adIsCached = _isAdCached();
    Debug.Log("[VungleAdAgent] Is Ad Cached: " + adIsCached.ToString());
    return adIsCached;
    #else
    Debug.Log("[VungleAdAgent] Is Ad Cached: False");

    return false;
    #endif
  }

  public static void CacheAd()
  {
    #if UNITY_ANDROID
    Debug.Log("[VungleAdAgent] CacheAd");

    AndroidJavaClass vpo = new AndroidJavaClass("com.vungle.publisher.VunglePub");
    vpo.CallStatic("cacheAd");
    #elif UNITY_IPHONE
        Debug.Log("[VungleAdAgent] CacheAd");
        _cacheAd ();
    #endif
  }

  public static void LogWatch()
  {
    #if UNITY_ANDROID
    Debug.Log("[VungleAdAgent] LogWatching");
    if (Application.loadedLevelName.Equals("End_Scene"))
      VunglePub.logWatched("Level_End");
    else
      VunglePub.logWatched("Level_Ad");  
    #endif
  }

  public static bool PlayAd()
  {
    #if UNITY_ANDROID
    Debug.Log("[VungleAdAgent] PlayAd");
    AndroidJavaClass vpo = new AndroidJavaClass("com.vungle.publisher.VunglePub");
    bool playResult = vpo.CallStatic<bool>("playAd");
    Debug.Log("[VungleAdAgent] PlayAd: " + playResult.ToString());
    return playResult;
    #elif UNITY_IPHONE
        Debug.Log("[VungleAdAgent] PlayAd");
        return _playAd ();
    #else                
    Debug.Log("[VungleAdAgent] PlayAd: False");
    return false;
    #endif
  }

  // only keep 1 instance of VungleAdAgent in the scene.  if we already found the instance, destroy this object
  public static void RetainGameObject(ref bool instanceFound, GameObject go, string template)
  {
    if (instanceFound)
    {
      Destroy(go);
    }
    else
    {
      instanceFound = true;
      go.name = template == null ? "VungleAdAgent" : template;
      DontDestroyOnLoad(go);
    }
  }

  // vungle event delegates
  public delegate void OnAdCached_Delegate();
  public delegate void OnFailedToCacheAd_Delegate(string error);
  public delegate void OnAdStarted_Delegate();
  public delegate void OnAdViewed_Delegate(float secondsWatched, float secondsTotal, bool completedView);
  public delegate void OnAdEnded_Delegate();

  // vungle events
  public static event OnAdCached_Delegate OnAdCached;
  public static event OnFailedToCacheAd_Delegate OnFailedToCacheAd;
  public static event OnAdStarted_Delegate OnAdStarted;
  public static event OnAdViewed_Delegate OnAdViewed;  // fired on completion of every ad viewed
  public static event OnAdEnded_Delegate OnAdEnded;

  // event firers
  public void onAdCachedEvent(string empty)
  {
    Debug.Log("[VungleAdAgent] onAdCachedEvent");
    if (OnAdCached != null)
      OnAdCached();
  }

  public void onFailedToCacheAdEvent(string error)
  {
    Debug.Log("[VungleAdAgent] onFailedToCacheAdEvent: " + error);
    if (OnFailedToCacheAd != null)
      OnFailedToCacheAd(error);
  }

  public void onAdStartedEvent(string empty)
  {
    if (OnAdStarted != null)
      OnAdStarted();
  }

  public void onAdViewedEvent(string appendedArgs)
  {
    string[] args = appendedArgs.Split('^');
    float secondsWatched = 0.0f;
    float secondsTotal = 0.0f;
    bool completedView = false;
    float.TryParse(args[0], out secondsWatched);
    float.TryParse(args[1], out secondsTotal);
    bool.TryParse(args[2], out completedView);

    if (OnAdViewed != null)
      OnAdViewed(secondsWatched, secondsTotal, completedView);
  }

  public void onAdEndedEvent(string empty)
  {
    if (OnAdEnded != null)
      OnAdEnded();
  }
}
