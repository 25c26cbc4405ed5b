/*
 * Starts Android Google Analytics tracking, sets the tracker ID and sends one view marking
 * startup.
 */
using UnityEngine;

public class Controller_Analytics : MonoBehaviour {

	void Start () {
		SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking();	
		SA_Singleton<AndroidGoogleAnalytics>.instance.SetTrackerID("UA-00000000-0");
		
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("!!!Analytics init!!!");	
	}
	
	void Update () {
	
	}
}
