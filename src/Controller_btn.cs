/*
 * Button handlers that send an analytics view, toggle panels through Controller_Panels' static
 * fields and show or hide the banner through Controller_Admob. The sound choice is kept in
 * PlayerPrefs under "Sound", and set_sound_btn reads it back to set the volume and swap the on/off
 * buttons.
 */
using UnityEngine;

public class Controller_btn : MonoBehaviour {

	public UIButton Sound_on_btn,
					Sound_off_btn;
	
	public int Sound = 1;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	//panel 1. contact_btn
	void Contact_btn () {
		
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Settings : Contact_btn");
		Application.OpenURL("mailto:contact@puzzlestudio.example?subject=Tamamla");
	}
	
	void Set_on_sound () {
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Settings : Set_on_sound");
		
		// Stores 0, which set_sound_btn treats as muted (volume 0, off button shown).
		Sound = 0;
		PlayerPrefs.SetInt("Sound", Sound);
		set_sound_btn();
	}
	void Set_off_sound () {
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Settings : Set_off_sound");
		
		Sound = 1;
		PlayerPrefs.SetInt("Sound", Sound);
		set_sound_btn();
	}
	void set_sound_btn () {
		// GetInt returns 0 when the key was never saved, so sound starts out treated as off.
		Sound = PlayerPrefs.GetInt("Sound");
		Sound_on_btn  = GameObject.Find("Sound_on_btn").GetComponent<UIButton>();
		Sound_off_btn = GameObject.Find("Sound_off_btn").GetComponent<UIButton>();
		
		if (Sound == 1) { SetVisible (Sound_on_btn, true ); SetVisible (Sound_off_btn, false); 
						  AudioListener.volume = 1F;
		} else { 		  SetVisible (Sound_on_btn, false); SetVisible (Sound_off_btn, true );
		  				  AudioListener.volume = 0F;
		}
	}

	public void SetVisible (UIButton go, bool visible) {
		// Hiding moves the button 12000 units left, and showing moves it back. The -10000
		// threshold stops repeated calls from shifting it twice. For example, x=50 hides to
		// -11950, hiding again leaves it there, and showing returns it to 50. This assumes visible
		// buttons sit between -10000 and 2000 on x.
		if (visible) { if (go.transform.localPosition.x < -10000 ) { go.transform.localPosition = new Vector3( go.transform.localPosition.x + 12000, go.transform.localPosition.y, go.transform.localPosition.z); }} 
		if (!visible) { if (go.transform.localPosition.x > -10000 ) { go.transform.localPosition = new Vector3( go.transform.localPosition.x - 12000, go.transform.localPosition.y, go.transform.localPosition.z); }}
	}
	
	void Store_btn () {
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Store : Store_btn");

		Controller_Panels.StorePanel.SetActive(true);
		Controller_Admob.hide_ads();
	}
	
	void Close_Store_btn () {
		Controller_Panels.StorePanel.SetActive(false);
		Controller_Admob.show_ads();
	}
	
	//panel menu go back;
	void GoBack () {
		Controller_Panels.MenuPanel.SetActive(true);
		Controller_Admob.hide_ads();
	}
	
	void select_letter0() {
		// The offset is added in world space on every call, so repeated presses keep moving the
		// button.
		Vector3 v = new Vector3 (70,10,0);		  
		UIButton Go = GameObject.Find("Letter_Button0").GetComponent<UIButton>();
		Go.transform.position += v;
	}
	
	
	// Panel 1. Settings_btn
	void Settings_btn () {
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Settings : Settings_btn");
		// Clears the other panels before opening Settings.
		Controller_Panels.Close_all_pannels();
		
		Controller_Panels.MenuPanel.SetActive(false);
		Controller_Panels.SettingsPanel.SetActive(true);
		
		// Runs after Settings is activated, because Find locates the sound buttons only while they
		// are active.
		set_sound_btn();
	}
	
	void Close_Settings_btn () {
		Controller_Panels.MenuPanel.SetActive(true);
		Controller_Panels.SettingsPanel.SetActive(false);
	}
	
	void Helpers_btn () {
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Helpers : Helpers_btn");
		
		Controller_Panels.HelpersPanel.SetActive(true);
		Controller_Admob.hide_ads();
	}
	
	void Close_Helpers_btn () {
		Controller_Panels.HelpersPanel.SetActive(false);
		Controller_Panels.GamePanel.SetActive(true);
		Controller_Admob.show_ads();
	}
	
	void Close_Hint_btn () {
		Controller_Panels.HintPanel.SetActive(false);
		Controller_Admob.show_ads();
	}
}
