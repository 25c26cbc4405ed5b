/*
 * Looks up UI panels by GameObject name once and caches them in static fields, so button handlers
 * elsewhere can switch panels without holding scene references. GameObject.Find returns only
 * active objects, so each panel must be active when Start runs or its field stays null.
 */
using UnityEngine;

public class Controller_Panels : MonoBehaviour {
	
	public static GameObject MenuPanel = null;
	public static GameObject NoConnectionPanel = null;
	public static GameObject HintPanel = null;
	public static GameObject SettingsPanel = null;
	public static GameObject HelpersPanel = null;
	public static GameObject NextPanel = null;
	public static GameObject FinishPanel = null;
	public static GameObject StorePanel = null;
	public static GameObject GamePanel = null;
	
	public void Start()
	{
		init();
	}	
	
	public static void init()
	{	
		MenuPanel 		= GameObject.Find("Menu");
		
		NoConnectionPanel = GameObject.Find("NoConnection");
		
		HintPanel 		= GameObject.Find("Hint");
		SettingsPanel 	= GameObject.Find("Settings");
		HelpersPanel 	= GameObject.Find("Helpers");
		NextPanel	 	= GameObject.Find("Next");
		FinishPanel 	= GameObject.Find("Finish");
		StorePanel 		= GameObject.Find("Store");
  		GamePanel 		= GameObject.Find("Game");  
	}

	/// <summary>
	/// Leaves MenuPanel and GamePanel untouched. A null panel throws here and stops the panels
	/// after it from being closed.
	/// </summary>
	public static void Close_all_pannels () {
	
		Debug.Log("Close all panells!!");
		
		HintPanel.SetActive(false);
  		SettingsPanel.SetActive(false);
		HelpersPanel.SetActive(false);
		NextPanel.SetActive(false);
		FinishPanel.SetActive(false);
		
		NoConnectionPanel.SetActive(false);
		
		StorePanel.SetActive(false);
	}
	
	void Update () {
	
	}
	
}
