using System;
using System.Text;
using System.Net;
using System.Xml;
using ANMiniJSON;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;


  using UnityEngine;
 
public class Main : MonoBehaviour {
	 private const string ACHIEVEMENT_ID1 = "YOUR_ACHIEVEMENT_ID_1";
	 private const string ACHIEVEMENT_ID2 = "YOUR_ACHIEVEMENT_ID_2";
	 private const string ACHIEVEMENT_ID3 = "YOUR_ACHIEVEMENT_ID_3";
	 private const string ACHIEVEMENT_ID4 = "YOUR_ACHIEVEMENT_ID_4";
	 private const string ACHIEVEMENT_ID5 = "YOUR_ACHIEVEMENT_ID_5";
	 private const string ACHIEVEMENT_ID6 = "YOUR_ACHIEVEMENT_ID_6";
	 private const string ACHIEVEMENT_ID7 = "YOUR_ACHIEVEMENT_ID_7";
	 private const string ACHIEVEMENT_ID8 = "YOUR_ACHIEVEMENT_ID_8";
	 private const string ACHIEVEMENT_ID9 = "YOUR_ACHIEVEMENT_ID_9";
	 private const string ACHIEVEMENT_ID10 = "YOUR_ACHIEVEMENT_ID_10";
	 private const string ACHIEVEMENT_ID11 = "YOUR_ACHIEVEMENT_ID_11";
	 private const string ACHIEVEMENT_ID12 = "YOUR_ACHIEVEMENT_ID_12";
	 private const string ACHIEVEMENT_ID13 = "YOUR_ACHIEVEMENT_ID_13";
	 private const string ACHIEVEMENT_ID14 = "YOUR_ACHIEVEMENT_ID_14";
	 private const string ACHIEVEMENT_ID15 = "YOUR_ACHIEVEMENT_ID_15";
	 private const string ACHIEVEMENT_ID16 = "YOUR_ACHIEVEMENT_ID_16";
	 private const string ACHIEVEMENT_ID17 = "YOUR_ACHIEVEMENT_ID_17";
	 private const string ACHIEVEMENT_ID18 = "YOUR_ACHIEVEMENT_ID_18";
	 private const string ACHIEVEMENT_ID19 = "YOUR_ACHIEVEMENT_ID_19";
	 private const string ACHIEVEMENT_ID20 = "YOUR_ACHIEVEMENT_ID_20";
	 private const string ACHIEVEMENT_ID21 = "YOUR_ACHIEVEMENT_ID_21";
	 private const string ACHIEVEMENT_ID22 = "YOUR_ACHIEVEMENT_ID_22";
	 private const string ACHIEVEMENT_ID23 = "YOUR_ACHIEVEMENT_ID_23";
	 private const string ACHIEVEMENT_ID24 = "YOUR_ACHIEVEMENT_ID_24";
	 private const string ACHIEVEMENT_ID25 = "YOUR_ACHIEVEMENT_ID_25";
	 private const string ACHIEVEMENT_ID26 = "YOUR_ACHIEVEMENT_ID_26";
	 private const string ACHIEVEMENT_ID27 = "YOUR_ACHIEVEMENT_ID_27";
	 private const string ACHIEVEMENT_ID28 = "YOUR_ACHIEVEMENT_ID_28";
	 private const string ACHIEVEMENT_ID29 = "YOUR_ACHIEVEMENT_ID_29";
	 
	public int new_id = 0;
	public bool VungleReady = false; 
	private int[] auto_selected_arr = new int[0];
	public Texture2D myGUITexture;
	public bool IsInterstisialsAdReady = false;
	public string usedNumbers = string.Empty;
	public string LevelOpenedLetters = string.Empty;

	 public List<int> LevelOpenedLetters_for_ai;
	/// <Settings>
	/// Settings
	/// </Settings>
	public int Total_level =0;
	public int First_time=1;
	public int Coin_cnt=0;
	public int Level=0;
	public int Sound=1;
	public bool Tooltip = false;
	public int Finish=0;
	public int Hint_paid=0;
	

	public UILabel wrong_txt;
	public UILabel Coin_txt;
	public UILabel answer_txt;
	public bool vungle_active = false;
	
	/// </Settings>
	
	
	
	public UITexture Hint_img;
	
		public int ret_val = 0;
	public string[] hName_arr;
	public string[] tName_arr;
	public string[] aName_arr;
	public string[] lName_arr;

	
	public string as_arr = string.Empty;
	
	//Sağ alttaki Helpers
	public int Helper1=0;
	public int Helper2=0;
	
	//Aşağıdaki harflerin map edilmiş hali
	public List<string> shuffle_temp_arr  ;

	
	//Cevaptaki harflerin shuffle edilmiş dizilimindeki yerinde ki hali
	public List<int> map_arr  ;

	
	public List<int> rafine_letter_arr  ;
	

	
	public List<int> closed_letter_arr  ;
		
	ArrayList controlArr = new ArrayList();	

	
	//Aşağıdaki shuffle 
	public string shuffle_arr;
		
		
	//Cevap
	public string a_key;
	//Soru cevabının verildiği kısım.
	public string s_key;
	
	
	//Hint tıkla-otomatik cevapla
	public int tips;
	
	public int on_answer_cnt = 0;
	
	//Cevap Harflerine basıldığında tekrar aşağı harflere dön
	public string t;

		
	/// <Buttons>
	/// Buttons
	/// </Buttons>

	public UIButton Answer_Harf_btn;
	
	public UIButton Close_Next_btn ;
		
	public UIButton Vungle_btn ;

	public UIButton helper1_btn ;
	public UIButton helper2_btn ;
	public UIButton helper3_btn ;
	public UIButton helper4_btn ;
	/// </Buttons>

	
	//Harflerin Shuffle edilmiş halinin aşağıdaki harfler ile eşlenmesi
	public int rnd = 0;
	
	public UIButton Hint_temp_btn;
	public UIButton Hint_btn;
	
	public UIButton tooltip_fb_btn;
	public UIButton tooltip_coin_btn;

	public UIButton Skip_level_btn;
	
	/// <LetterButtons>
	//Harflerim Alfabetik diziliminde burada kolaylık sağaldı.
	public UIButton Letter_Button0;
	public UIButton Letter_Button1;
	public UIButton Letter_Button2;
	public UIButton Letter_Button3;
	public UIButton Letter_Button4;
	public UIButton Letter_Button5;
	public UIButton Letter_Button6;
	public UIButton Letter_Button7;
	public UIButton Letter_Button8;
	public UIButton Letter_Button9;
	public UIButton Letter_Button10;
	public UIButton Letter_Button11;
	/// </LetterButtons>
	
	/// <AnswerButtons>
	public UIButton Answer_Button0;
	public UIButton Answer_Button1;
	public UIButton Answer_Button2;
	public UIButton Answer_Button3;
	public UIButton Answer_Button4;
	public UIButton Answer_Button5;
	public UIButton Answer_Button6;
	public UIButton Answer_Button7;
	public UIButton Answer_Button8;
	public UIButton Answer_Button9;
	/// </AnswerButtons>

	public UIButton Sound_on_btn;
	public UIButton Sound_off_btn;
	
    public UIButton Reset_btn;
	public UIButton Reset2_btn;

	public string question_str;	
	public string question2_str;
	
	public UILabel question_txt;
	public UILabel question2_txt;
	
	//Sound Clips
    public AudioSource Sound_congrats;
    public AudioSource Sound_wrong;
    public AudioSource Sound_new_coin;
	public AudioSource Sound_open_letter;
	public AudioSource Sound_remove_letters;

public float lb_y = 0.0f;

	public UILabel helper3_price_txt;
	public UILabel Level_txt;
	public object question = null;
    public Dictionary<string, object> dict = null;
    public List<object> Js = null;
    public Dictionary<string, object> JsonData = null;
	public CultureInfo ci = null;
	public string Connection_url = "http://google.com";

    void Start()
    {
	#if UNITY_ANDROID
	#if UNITY_EDITOR
	 
	#else
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("!!!!Home Screen!!!!");

	#endif
	#endif	
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("!!!!Home Screen!!!!");
	#endif	
	
	
	QualitySettings.vSyncCount = 0;
	QualitySettings.antiAliasing = 0;
      
	ci = new CultureInfo("tr-TR");
	System.Threading.Thread.CurrentThread.CurrentCulture = ci;
	First_time = PlayerPrefs.GetInt("First_time");
	if (First_time == 0){
		PlayerPrefs.SetInt("Hint_paid",0);
		PlayerPrefs.SetInt("First_time",1);
		PlayerPrefs.SetInt("Level",0);
		PlayerPrefs.SetInt("Coin_cnt",200);
		PlayerPrefs.SetInt("Sound",1);
		PlayerPrefs.SetString("usedNumbers", string.Empty);
		PlayerPrefs.SetString("LevelOpenedLetters", string.Empty);
		PlayerPrefs.SetInt("Helper1",0);
		PlayerPrefs.SetInt("Helper2",0);
		PlayerPrefs.SetInt("Total_level",0);
		PlayerPrefs.SetInt("Finish",0);
		PlayerPrefsX.SetIntArray("auto_selected_arr",auto_selected_arr);			
		Tooltip = false; 
		
	}

		auto_selected_arr = PlayerPrefsX.GetIntArray("auto_selected_arr");

		Level = PlayerPrefs.GetInt("Level");
		Coin_cnt = PlayerPrefs.GetInt("Coin_cnt");
		Sound = PlayerPrefs.GetInt("Sound");
		Hint_paid = PlayerPrefs.GetInt("Hint_paid");
		usedNumbers = PlayerPrefs.GetString("usedNumbers");
		LevelOpenedLetters = PlayerPrefs.GetString("LevelOpenedLetters");
		Helper1 = PlayerPrefs.GetInt("Helper1");
		Helper2 = PlayerPrefs.GetInt("Helper2");
		Total_level = PlayerPrefs.GetInt("Total_level");
		Finish = PlayerPrefs.GetInt("Finish");

		
		for(int i =0; i<auto_selected_arr.Length;i++){
			as_arr += auto_selected_arr[i];
		}
		TextAsset Json = (TextAsset)Resources.Load("Xml/Sorular");
		string data = Json.ToString();
	
		dict = ANMiniJSON.Json.Deserialize(data) as Dictionary<string, object>;
		Js = dict["words"] as List<object>;
		 
		Total_level = Js.Count;
		PlayerPrefs.SetInt("Total_level",Total_level);
	
		
	#if UNITY_IPHONE
		#if UNITY_EDITOR
		 
		#else
		VGAds.Instance.SendViewForIos ("Home_screen");
		#endif
	#endif
	 

	GoogleMobileAd.Init();


	 
		Sound_congrats = gameObject.AddComponent<AudioSource>();
		Sound_wrong = gameObject.AddComponent<AudioSource>();
		Sound_new_coin = gameObject.AddComponent<AudioSource>();
		Sound_open_letter = gameObject.AddComponent<AudioSource>();
		Sound_remove_letters = gameObject.AddComponent<AudioSource>();

		 
		AudioClip Sound_congrats_audioClip = (AudioClip)Resources.Load("Sounds/sound_congrats");
		AudioClip Sound_wrong_audioClip = (AudioClip)Resources.Load("Sounds/sound_wrong");
		AudioClip Sound_new_coin_audioClip = (AudioClip)Resources.Load("Sounds/sound_new_coin");
		AudioClip Sound_open_letter_audioClip = (AudioClip)Resources.Load("Sounds/sound_open_letter");
		AudioClip Sound_remove_letters_audioClip = (AudioClip)Resources.Load("Sounds/sound_remove letters");

		Sound_congrats.clip = Sound_congrats_audioClip;
		Sound_wrong.clip = Sound_wrong_audioClip;
		Sound_new_coin.clip = Sound_new_coin_audioClip;
		Sound_open_letter.clip = Sound_open_letter_audioClip;
		Sound_remove_letters.clip = Sound_remove_letters_audioClip;


	 
		 SA_Singleton<GooglePlayConnection>.instance.connect();


	        wrong_txt = GameObject.Find("wrong_txt").GetComponent<UILabel>();
	        answer_txt = GameObject.Find("answer_txt").GetComponent<UILabel>();
	 
	        Coin_txt = GameObject.Find("Coin_cnt_txt").GetComponent<UILabel>();
	        Coin_txt.text = Coin_cnt.ToString();
	 	 
	 	helper3_price_txt = GameObject.Find("helper3_price_txt").GetComponent<UILabel>();
	 
	        Hint_img = GameObject.Find("Hint_img").GetComponent<UITexture>();
	 
			UIPanel Letter_holders = GameObject.Find("Letter_holder1").GetComponent<UIPanel>();
			lb_y = Letter_holders.transform.localPosition.y;
			 
			wrong_txt.transform.localPosition = new Vector3(0.0f, (lb_y + 460.0f), 0.0f);

	 
	        UILabel tier1_txt = GameObject.Find("tier1_txt").GetComponent<UILabel>();
	        tier1_txt.text = "350 Altin";
	        UILabel tier2_txt = GameObject.Find("tier2_txt").GetComponent<UILabel>();
	        tier2_txt.text = "750 Altin";
	        UILabel tier3_txt = GameObject.Find("tier3_txt").GetComponent<UILabel>();
	        tier3_txt.text = "2.000 Altin";
	        UILabel tier4_txt = GameObject.Find("tier4_txt").GetComponent<UILabel>();
	        tier4_txt.text = "4.500 Altin";
	        UILabel tier5_txt = GameObject.Find("tier5_txt").GetComponent<UILabel>();
	        tier5_txt.text = "10.000 Altin";

	        UILabel tier1_price_txt = GameObject.Find("tier1_price_txt").GetComponent<UILabel>();
	        tier1_price_txt.text = "1,99 TL";
	        UILabel tier2_price_txt = GameObject.Find("tier2_price_txt").GetComponent<UILabel>();
	        tier2_price_txt.text = "4,29 TL";
	        UILabel tier3_price_txt = GameObject.Find("tier3_price_txt").GetComponent<UILabel>();
	        tier3_price_txt.text = "10,49 TL";
	        UILabel tier4_price_txt = GameObject.Find("tier4_price_txt").GetComponent<UILabel>();
	        tier4_price_txt.text = "20,99 TL";
	        UILabel tier5_price_txt = GameObject.Find("tier5_price_txt").GetComponent<UILabel>();
	        tier5_price_txt.text = "41,99 TL";


	        Sound_on_btn = GameObject.Find("Sound_on_btn").GetComponent<UIButton>();
	        Sound_off_btn = GameObject.Find("Sound_off_btn").GetComponent<UIButton>();

	        Reset_btn = GameObject.Find("Reset_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Reset_btn.onClick, delegate()
	        {
	        	
	            Reset_game();
				

	        });
			Reset2_btn = GameObject.Find("Reset2_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Reset2_btn.onClick, delegate()
	        {
	        	
	            Reset_game();
				

	        });

			if (Sound == 1)
			{
				 

				SetVisible( Sound_on_btn, true);
				SetVisible( Sound_off_btn, false);

				
				AudioListener.volume = 1.0f;
		
				 
			}
			else
			{
				 
				SetVisible( Sound_on_btn, false);
				SetVisible( Sound_off_btn, true);

				 
				AudioListener.volume = 0.0f;
	 
			}


	        Skip_level_btn = GameObject.Find("Skip_level_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Skip_level_btn.onClick, delegate()
	        {
	            Skip_level();
	        });

	        helper1_btn = GameObject.Find("helper1_btn").GetComponent<UIButton>();
	        EventDelegate.Set(helper1_btn.onClick, delegate()
	        {
	            Remove_letters_btn();
	        });

		    helper2_btn = GameObject.Find("helper2_btn").GetComponent<UIButton>();
	        EventDelegate.Set(helper2_btn.onClick, delegate()
	        {
	            Open_letter();
	        });

		    helper3_btn = GameObject.Find("helper3_btn").GetComponent<UIButton>();
	        EventDelegate.Set(helper3_btn.onClick, delegate()
	        {
	            showHint();
	        });

		    tooltip_fb_btn = GameObject.Find("tooltip_fb_btn").GetComponent<UIButton>();
	        EventDelegate.Set(tooltip_fb_btn.onClick, delegate()
	        {
	            tooltip_fb_hide();
	        });

	    tooltip_coin_btn = GameObject.Find("tooltip_coin_btn").GetComponent<UIButton>();
	        EventDelegate.Set(tooltip_coin_btn.onClick, delegate()
	        {
	            tooltip_coin_hide();
	        });



	        Vungle_btn = GameObject.Find("Vungle_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Vungle_btn.onClick, delegate()
	        {
	            Vungle();
	        });

	        Close_Next_btn = GameObject.Find("Close_Next_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Close_Next_btn.onClick, delegate()
	        {
	            Close_next_btn();
	        });

			Hint_temp_btn = GameObject.Find("Hint_temp_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Hint_temp_btn.onClick, delegate()
	        {
	            showHint_temp();
	        });
			
			Hint_btn = GameObject.Find("Hint_btn").GetComponent<UIButton>();
	        EventDelegate.Set(Hint_btn.onClick, delegate()
	        {
	            showHint();
	        });

			/// <LetterButtons>

	        Letter_Button0 = GameObject.Find("Letter_Button0").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button0.onClick, delegate()
	        {
				button_selected(0);
	        });

	        Letter_Button1 = GameObject.Find("Letter_Button1").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button1.onClick, delegate()
	        {
				button_selected(1);
	        });

	        Letter_Button2 = GameObject.Find("Letter_Button2").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button2.onClick, delegate()
	        {
				button_selected(2);
	        });

	        Letter_Button3 = GameObject.Find("Letter_Button3").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button3.onClick, delegate()
	        {
				button_selected(3);
	        });

	        Letter_Button4 = GameObject.Find("Letter_Button4").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button4.onClick, delegate()
	        {
				button_selected(4);
	        });

	        Letter_Button5 = GameObject.Find("Letter_Button5").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button5.onClick, delegate()
	        {
				button_selected(5);
	        });

	        Letter_Button6 = GameObject.Find("Letter_Button6").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button6.onClick, delegate()
	        {
				button_selected(6);
	        });

	        Letter_Button7 = GameObject.Find("Letter_Button7").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button7.onClick, delegate()
	        {
				button_selected(7);
	        });

	        Letter_Button8 = GameObject.Find("Letter_Button8").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button8.onClick, delegate()
	        {
				button_selected(8);
	        });

	        Letter_Button9 = GameObject.Find("Letter_Button9").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button9.onClick, delegate()
	        {
				button_selected(9);
	        });

	        Letter_Button10 = GameObject.Find("Letter_Button10").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button10.onClick, delegate()
	        {
				button_selected(10);
	        });

	        Letter_Button11 = GameObject.Find("Letter_Button11").GetComponent<UIButton>();
	        EventDelegate.Set(Letter_Button11.onClick, delegate()
	        {
				button_selected(11);
	        });

	        /// </LetterButtons>

	        /// <AnswerButtons>
	        Answer_Button0 = GameObject.Find("Answer_Button0").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button0.onClick, delegate()
	        {
				remove_answer_btn(0);
	        });
	        Answer_Button1 = GameObject.Find("Answer_Button1").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button1.onClick, delegate()
	        {
				remove_answer_btn(1);
	        });
	        Answer_Button2 = GameObject.Find("Answer_Button2").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button2.onClick, delegate()
	        {
				remove_answer_btn(2);
	        });
	        Answer_Button3 = GameObject.Find("Answer_Button3").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button3.onClick, delegate()
	        {
				remove_answer_btn(3);
	        });
	        Answer_Button4 = GameObject.Find("Answer_Button4").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button4.onClick, delegate()
	        {
				remove_answer_btn(4);
	        });
	        Answer_Button5 = GameObject.Find("Answer_Button5").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button5.onClick, delegate()
	        {
				remove_answer_btn(5);
	        });
	        Answer_Button6 = GameObject.Find("Answer_Button6").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button6.onClick, delegate()
	        {
				remove_answer_btn(6);
	        });
	        Answer_Button7 = GameObject.Find("Answer_Button7").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button7.onClick, delegate()
	        {
				remove_answer_btn(7);
	        });
	        Answer_Button8 = GameObject.Find("Answer_Button8").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button8.onClick, delegate()
	        {
				remove_answer_btn(8);
	        });
	        Answer_Button9 = GameObject.Find("Answer_Button9").GetComponent<UIButton>();
	        EventDelegate.Set(Answer_Button9.onClick, delegate()
	        {
				remove_answer_btn(9);
	        });
	        /// </AnswerButtons>


			/// <Answer Letter Labels> 	hepsi boş string
	        UILabel Answer_Harf_0_txt = GameObject.Find("Answer_Harf_0_txt").GetComponent<UILabel>();
	        Answer_Harf_0_txt.text = string.Empty;
	        UILabel Answer_Harf_1_txt = GameObject.Find("Answer_Harf_1_txt").GetComponent<UILabel>();
	        Answer_Harf_1_txt.text = string.Empty;
	        UILabel Answer_Harf_2_txt = GameObject.Find("Answer_Harf_2_txt").GetComponent<UILabel>();
	        Answer_Harf_2_txt.text = string.Empty;
	        UILabel Answer_Harf_3_txt = GameObject.Find("Answer_Harf_3_txt").GetComponent<UILabel>();
	        Answer_Harf_3_txt.text = string.Empty;
	        UILabel Answer_Harf_4_txt = GameObject.Find("Answer_Harf_4_txt").GetComponent<UILabel>();
	        Answer_Harf_4_txt.text = string.Empty;
	        UILabel Answer_Harf_5_txt = GameObject.Find("Answer_Harf_5_txt").GetComponent<UILabel>();
	        Answer_Harf_5_txt.text = string.Empty;
	        UILabel Answer_Harf_6_txt = GameObject.Find("Answer_Harf_6_txt").GetComponent<UILabel>();
	        Answer_Harf_6_txt.text = string.Empty;
	        UILabel Answer_Harf_7_txt = GameObject.Find("Answer_Harf_7_txt").GetComponent<UILabel>();
	        Answer_Harf_7_txt.text = string.Empty;
	        UILabel Answer_Harf_8_txt = GameObject.Find("Answer_Harf_8_txt").GetComponent<UILabel>();
	        Answer_Harf_8_txt.text = string.Empty;
	        UILabel Answer_Harf_9_txt = GameObject.Find("Answer_Harf_9_txt").GetComponent<UILabel>();
	        Answer_Harf_9_txt.text = string.Empty;
			/// <Answer Letter Labels> boş string

	        question_txt = GameObject.Find("question_txt").GetComponent<UILabel>();
			Level_txt = GameObject.Find("Level_txt").GetComponent<UILabel>();

	        question2_txt = GameObject.Find("question2_txt").GetComponent<UILabel>();


	       
	        /// <Letter Btns Names> 12
	        hName_arr = new string[] { "Letter_Button0", "Letter_Button1", "Letter_Button2", "Letter_Button3", "Letter_Button4", "Letter_Button5",
	        "Letter_Button6", "Letter_Button7", "Letter_Button8", "Letter_Button9", "Letter_Button10", "Letter_Button11"  };
	        /// <Letter Labels > 12
	        tName_arr = new string[] { "Harf_0_txt", "Harf_1_txt", "Harf_2_txt", "Harf_3_txt", "Harf_4_txt", "Harf_5_txt",
	        "Harf_6_txt", "Harf_7_txt", "Harf_8_txt", "Harf_9_txt", "Harf_10_txt", "Harf_11_txt" };
	        /// <Answer Btns Names> 10
	        aName_arr = new string[] { "Answer_Button0", "Answer_Button1", "Answer_Button2", "Answer_Button3", "Answer_Button4", "Answer_Button5",
	        "Answer_Button6", "Answer_Button7", "Answer_Button8", "Answer_Button9" };
	        /// <Answer Letter Names> 10 
	        lName_arr = new string[] { "Answer_Harf_0_txt", "Answer_Harf_1_txt", "Answer_Harf_2_txt", "Answer_Harf_3_txt", "Answer_Harf_4_txt", "Answer_Harf_5_txt",
	        "Answer_Harf_6_txt", "Answer_Harf_7_txt", "Answer_Harf_8_txt", "Answer_Harf_9_txt" };
	   
			Vungle_btn.enabled = false;
			Vungle_btn.state = UIButtonColor.State.Disabled;


			if (Level >= Total_level){
	            show_finish();
	        }
	        else
	        {

			if (usedNumbers.Length == 0)
			{
				
				init_level(0, 0);
			}
			else
			{
				string sSubUsedNumbers = usedNumbers.Substring(0, usedNumbers.Length - 1);
				int s_diff = sSubUsedNumbers.LastIndexOf("-");
				string last_level = usedNumbers.Substring(s_diff + 1, sSubUsedNumbers.Length - s_diff - 1);
				int lastLevelInt = int.Parse(last_level);
				
				init_level(Level, lastLevelInt);
			}

		}// <Level >= Total_level>
			//Eğer sıfırda skip 
		if (Level == 0)
		{
			// <Skıp level >
			Skip_level_btn.enabled = false;

		}
		else
		{
			// </Skıp level >
			
			Skip_level_btn.enabled = true;

		}

		if (Tooltip == true)
		{
			
			tooltip_fb_show();

		}
		else
		{
			
			tooltip_fb_hide();

		}
		tooltip_coin_hide();
	}
	public void Remove_letters_btn()
	{

	#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : HELPER1 - Remove_letters_btn() " );
	#endif
#endif
#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : HELPER1 - Remove_letters_btn() " );
	#endif
		get_coin();
		 
		Controller_Panels.HelpersPanel.SetActive(false);
		
		Controller_Admob.show_ads();
		if (Coin_cnt >= 89)
		{
		new_remove_letters();
		set_coin("remove", 89);
		}
		else
		{
			tooltip_coin_show();
		}
	}
	public void new_remove_letters()
	{
		set_letters();
		set_answer_buttons(a_key.Length);
		Remove_letters();
		
		on_answer_cnt = 0;
		if (Helper2 == 1)
		{
			LevelOpenedLetters_for_ai = new List<int>();
			for (int i = 0; i < a_key.Length; i++)
			{
				if (LevelOpenedLetters.Contains("-"+ i + "-"))
				{
					LevelOpenedLetters_for_ai.Add(i);
				}
			}
			int opened_cnt = LevelOpenedLetters_for_ai.Count;
			for(int j=0 ; j<a_key.Length-opened_cnt ; j++)
			{
			LevelOpenedLetters_for_ai.Add (666);
			}
			
			for(int ly=0 ; ly<opened_cnt ; ly++)
			{
				for (int as_i=0; as_i<shuffle_arr.Length ; as_i++)
				{
					float posX = GameObject.Find(hName_arr[as_i]).GetComponent<UIButton>().transform.localPosition.x;
					if( char.ToString(shuffle_arr[as_i]).ToUpper() ==  char.ToString(a_key[LevelOpenedLetters_for_ai[ly]]).ToUpper() && posX > -1000.0f )
					{
						set_auto_btn( as_i, LevelOpenedLetters_for_ai[ly]);
						break;
					}
				}
			}
		}

	}
	public void Remove_letters()
	{
		Helper1 = 1;
		
		PlayerPrefs.SetInt("Helper1",Helper1);


		 print_map();
		for (int i = 0; i < a_key.Length; i++)
		{
			if (auto_selected_arr[i]==0){
				
				controlArr[i] = string.Empty;

				UILabel Label_obj = GameObject.Find(lName_arr[i]).GetComponent<UILabel>();
				Label_obj.text = string.Empty;
				if (map_arr[i] != 666)
				{
					SetVisible(GameObject.Find(hName_arr[map_arr[i]]).GetComponent<UIButton>(), true);
					on_answer_cnt--;
				}
			 
			GameObject.Find(aName_arr[i]).GetComponent<UIButton>().enabled = false;
			 
				map_arr[i] = 666;
			}
		}
		set_letter_enabled(true);

		closed_letter_arr = new List<int>();
		for (int i = 0; i < 12; i++)
		{
			closed_letter_arr.Add(0);
		}

		for (int i = 0; i < s_key.Length; i++)
		{
			string ch_str = s_key[i].ToString();
			for (int j = 0; j < 12; j++)
			{
				if (ch_str == char.ToString(shuffle_arr[j]).ToUpper() && closed_letter_arr[j] != 1)
				{
					closed_letter_arr[j] = 1;
					SetVisible(GameObject.Find(hName_arr[j]).GetComponent<UIButton>(), false);
					break;
				}
			}
		}
		
		
		 helper1_btn.enabled = false;
		Sound_remove_letters.Play();
		
	}
	public void Open_letter()
	{

	#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : HELPER2 - Open_letter() " );
	#endif
	#endif
		#if UNITY_IPHONE
		VGAds.Instance.SendViewForIos("Panel Main : HELPER2 - Open_letter() " );
		#endif
		get_coin();
		
		 Helper2 = 1;
		 
		 PlayerPrefs.SetInt("Helper2",Helper2);
		
		
		Controller_Panels.HelpersPanel.SetActive(false);
		
		if (Coin_cnt >= 59)
		{
			clear_answer_btn();
			set_coin("remove", 59);
		}
		else
		{
			tooltip_coin_show();
			
		}
		Controller_Admob.show_ads();

	}
	
	public void clear_answer_btn()
	{
		print_map();
		for (int i = 0; i < a_key.Length; i++)
		{
			if (auto_selected_arr[i]==0){
				
				controlArr[i] = string.Empty;

				UILabel Label_obj = GameObject.Find(lName_arr[i]).GetComponent<UILabel>();
				Label_obj.text = string.Empty;
				if (map_arr[i] != 666)
				{
					SetVisible(GameObject.Find(hName_arr[map_arr[i]]).GetComponent<UIButton>(), true);
					on_answer_cnt--;
				}
			 
				GameObject.Find(aName_arr[i]).GetComponent<UIButton>().enabled = false;
			 
				map_arr[i] = 666;
			}
		}
		print_map();
		set_letter_enabled(true);
		SetVisibleLabel(wrong_txt, false);
		
		int newId = get_new_res_id();
		string chStr = a_key[newId].ToString();
		auto_selected_arr[newId] = 1;
		as_arr= string.Empty;
		for(int i =0; i<a_key.Length;i++){
			as_arr += auto_selected_arr[i];
		}
		PlayerPrefsX.SetIntArray("auto_selected_arr",auto_selected_arr);			
		
		for (int i = 0; i < shuffle_arr.Length; i++)
		{
			float posX = GameObject.Find(hName_arr[i]).GetComponent<UIButton>().transform.localPosition.x;
			if (shuffle_arr[i].ToString().ToUpper() == chStr.ToUpper() && posX > -1000.0f)
			{
				set_auto_btn(i, newId);
				
				break;
			}
		}
		
		Sound_open_letter.Play();
	}
	public void set_auto_btn(int from, int to)
	{
		on_answer_cnt++;
		int i = to;

		controlArr[i] = shuffle_arr[from];
		add_to_map(from,i);
		SetVisible(GameObject.Find(hName_arr[from]).GetComponent<UIButton>(), false);
		

		UILabel Label_obj = GameObject.Find(lName_arr[i]).GetComponent<UILabel>();
		Label_obj.text = shuffle_arr[from].ToString();
		GameObject.Find(aName_arr[i]).GetComponent<UIButton>().enabled = false;
		GameObject.Find(aName_arr[i]).GetComponent<UIButton>().normalSprite = "harfler-cevap-bg-over";
		t = string.Empty;

		for (int j = 0; j < controlArr.Count; j++)
		{
			t += controlArr[j];
		}

		if (on_answer_cnt == a_key.Length)
		{

			set_letter_enabled(false);
			check_result();

		}
		else
		{
			Controller_Panels.GamePanel.SetActive(true);
		}
	}
	void showHint()
	{
	#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : HELPER3 - showHint() " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : HELPER3 - showHint() " );
	#endif
		if (Hint_paid == 1)
		{
			Controller_Panels.HintPanel.SetActive(true);
			
			Controller_Admob.hide_ads();
		}
		else
		{
			#if UNITY_ANDROID
			AndroidDialog ad = AndroidDialog.Create("Dikkat", 
			                                        "Bu ipucunu 69 altına açabilirsin");
			ad.OnComplete += OnDialogHintClose;
			#endif
			
			#if UNITY_IPHONE
			IOSDialog dialog = IOSDialog.Create("Dikkat", 
				"Bu ipucunu 69 altına açabilirsin","Evet", "Hayır");
			
			dialog.OnComplete += OnDialogHintClose;
			#endif
		}
	}
	
	// Callback triggered when the popup is closed
	private void OnDialogHintClose(AndroidDialogResult result) {
		
		switch(result)   {
		case AndroidDialogResult.YES:
			get_coin();
			if (Coin_cnt >= 69)
			{
				Controller_Panels.HelpersPanel.SetActive(false);
				Controller_Panels.HintPanel.SetActive(true);
				
				Controller_Admob.hide_ads();
				set_coin("remove", 69);
				Hint_paid = 1;
				
				PlayerPrefs.SetInt("Hint_paid", Hint_paid);
				
				Hint_btn.normalSprite = "gorsel-ipucu-acik-btn";
				Hint_btn.pressedSprite = "gorsel-ipucu-acik-btn";
				Hint_btn.hoverSprite = "gorsel-ipucu-acik-btn";
				 
				helper3_btn.normalSprite = "yardimcilar-gorsel-ipucu-goster-btn";
				helper3_btn.pressedSprite = "yardimcilar-gorsel-ipucu-goster-btn";
				helper3_btn.hoverSprite = "yardimcilar-gorsel-ipucu-goster-btn";
				
				helper3_price_txt.text = string.Empty;
			}
			else
			{
				Controller_Panels.HelpersPanel.SetActive(false);
				Controller_Admob.show_ads();
				tooltip_coin_show();
			}
			break;
		case AndroidDialogResult.NO:
			Debug.Log("No button pressed");
			break;
		}
	}
	public void Skip_level()
	{
	#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : HELPER4 - Skip_level() " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : HELPER4 - Skip_level() " );
	#endif
		get_coin();
		if (Coin_cnt >= 109)
		{
			 
			set_answer_buttons(a_key.Length);
			
			for (int i = 0; i < a_key.Length; i++)
			{
				if (auto_selected_arr[i]==1){
					
					controlArr[i] = string.Empty;

					UILabel Label_obj = GameObject.Find(lName_arr[i]).GetComponent<UILabel>();
					Label_obj.text = string.Empty;
					if (map_arr[i] != 666)
					{

						SetVisible(GameObject.Find(hName_arr[map_arr[i]]).GetComponent<UIButton>(), true);
						on_answer_cnt--;
					}
					GameObject.Find(aName_arr[i]).GetComponent<UIButton>().enabled = false;
					 
					map_arr[i] = 666;
					auto_selected_arr[i] = 0;
				}
			}
			
			
			set_letter_enabled(true);
			get_coin();
			Helper1 = 0;
			Helper2 = 0;
			 
			PlayerPrefs.SetInt("Helper1", Helper1);
			PlayerPrefs.SetInt("Helper2", Helper2);
			
			LevelOpenedLetters = string.Empty;
			PlayerPrefs.SetString("LevelOpenedLetters", LevelOpenedLetters);
			LevelOpenedLetters_for_ai = new List<int>();

			Hint_paid = 0;
			
			PlayerPrefs.SetInt("Hint_paid", Hint_paid);

			string sSubUsedNumbers = usedNumbers.Substring(0, usedNumbers.Length - 1);
			int s_diff = sSubUsedNumbers.LastIndexOf("-");
			usedNumbers = usedNumbers.Substring(0, s_diff + 1);
			PlayerPrefs.SetString("usedNumbers", usedNumbers);
			init_level(Level, 0);
			
			
			 Controller_Panels.HelpersPanel.SetActive(false);
			Controller_Admob.show_ads();
			set_coin("remove", 109);
		}
		else
		{
			Controller_Panels.HelpersPanel.SetActive(false);
			Controller_Admob.show_ads();
			tooltip_coin_show();
		}
	}
	public void rate()
	{
#if UNITY_ANDROID
			AndroidDialog ad = AndroidDialog.Create("Destek",
			                                        "Tamamla'ya yıldız vererek geliştirilmesinde katkıda bulunmak ister misin?");
			ad.OnComplete += OnDialogRateClose;
#endif
			
#if UNITY_IPHONE
			IOSDialog dialog = IOSDialog.Create("Destek", 
				"Oyuna yıldız vererek geliştirilmesinde katkıda bulunmak ister misin?","Evet", "Hayır");
			
			dialog.OnComplete += OnDialogRateClose;
#endif
		
	}
	
	// Callback triggered when the popup is closed
	
	private void OnDialogRateClose(AndroidDialogResult result) {
		
		switch(result)   {
		case AndroidDialogResult.YES:
			Debug.Log("Yes button pressed");
			#if UNITY_ANDROID
			#if UNITY_EDITOR
			 
			#else
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Rate - rate() YES " );
			#endif
			#endif
			#if UNITY_IPHONE
			VGAds.Instance.SendViewForIos("Panel Main : Rate - rate() YES " );
			#endif
				
				Application.OpenURL("market://details?id=com.selradex.tamamla");
			break;
		case AndroidDialogResult.NO:
			Debug.Log("No button pressed");
			#if UNITY_ANDROID
			#if UNITY_EDITOR
			 
			#else
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Rate - rate() NO " );
			#endif
			#endif
			#if UNITY_IPHONE
			VGAds.Instance.SendViewForIos("Panel Main : Rate - rate() NO " );
			#endif
			
			break;
		}
	}
	public void tooltip_fb_show()
	{
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Tooltips - tooltip_fb_show() " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Tooltips - tooltip_fb_show() " );
	#endif
		 SetVisible(tooltip_fb_btn, true);
	}
	public void tooltip_fb_hide()
	{
		 SetVisible(tooltip_fb_btn, false);
	}
	public void tooltip_coin_show()
	{
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Tooltips - tooltip_coin_show() " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Tooltips - tooltip_coin_show() " );
	#endif
		 SetVisible(tooltip_coin_btn, true);
	}
	public void tooltip_coin_hide()
	{
		 SetVisible(tooltip_coin_btn, false);
	}
	public void set_answer_buttons(int n)
	{
		for (int i = 0; i < 10; i++)
		{
 
			SetVisible(GameObject.Find(aName_arr[i]).GetComponent<UIButton>(), false);
			UILabel Label_obj = GameObject.Find(lName_arr[i]).GetComponent<UILabel>();
			Label_obj.text = string.Empty;
			GameObject.Find(aName_arr[i]).GetComponent<UIButton>().normalSprite = "harfler-cevap-bg";
			
		}
		for (int i = 0; i < n; i++)
		{
			SetVisible(GameObject.Find(aName_arr[i]).GetComponent<UIButton>(), true);
			 
			GameObject.Find(aName_arr[i]).GetComponent<UIButton>().enabled = false;
		}
		
		float holder_x = -(((n - 1) * 65)/2);
	
		GameObject Answer_holder = GameObject.Find("Answer_holder");
		Answer_holder.transform.localPosition = new Vector3(holder_x, (lb_y + 110.0f), 0.0f);
	
	}
	
	public void SetVisible(UIButton go, bool visible)
	{
		if (visible)
		{
			if (go.transform.localPosition.x < -10000)
				go.transform.localPosition = new Vector3(go.transform.localPosition.x + 12000f, go.transform.localPosition.y, go.transform.localPosition.z);
			
		}
		
		if (!visible)
		{
			if (go.transform.localPosition.x > -10000)
				go.transform.localPosition = new Vector3(go.transform.localPosition.x - 12000f, go.transform.localPosition.y, go.transform.localPosition.z);
		}
	}
	
	public  void SetVisibleLabel(UILabel go, bool visible)
	{
	     
	    if (visible)
	    {
	        if (go.transform.localPosition.x < -10000)
	            go.transform.localPosition = new Vector3(go.transform.localPosition.x + 12000f, go.transform.localPosition.y, go.transform.localPosition.z);
	 
	    }
	 
	    if (!visible)
	    {
	        if (go.transform.localPosition.x > -10000)
	            go.transform.localPosition = new Vector3(go.transform.localPosition.x - 12000f, go.transform.localPosition.y, go.transform.localPosition.z);
	    }
	}
	
            
	public void Vungle()
	{
#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Vungle - Vungle() " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Vungle - Vungle() " );
	#endif
				VungleAd.Instance().PlayAd();
	}
	
	public void showHint_temp()
	{}
	void Close_next_btn()
	{

	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel NextPanel - Close_next_btn()" );
	#endif
	 
		if (Level % 11 == 0)
		{
			GoogleMobileAd.StartInterstitialAd();
		}
		else
		{
			
		}
		
        if (Level >= Total_level)
        {
            show_finish();
        }
        else
        {
			Controller_Panels.NextPanel.SetActive(false);
		
			Controller_Panels.GamePanel.SetActive(true);
			
			init_level(Level, 0);
			set_coin("add", 3);
		}
	}
	void Reset_game()
	{
		AndroidDialog ad = AndroidDialog.Create("Dikkat", 
		                                        "Oyun baştan başlayacaktır!");
			ad.OnComplete += OnDialogClose;

	}
	
	// Callback triggered when the popup is closed
	private void OnDialogClose(AndroidDialogResult result) {
		
		switch(result)   {
		case AndroidDialogResult.YES:

			Debug.Log("Yes button pressed");
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Reset - Reset_game() YES " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Reset - Reset_game() YES " );
	#endif

			Controller_Admob.show_ads();
			
			Level = 0;
			PlayerPrefs.SetInt("Level", Level);
			Coin_cnt = 200;
			PlayerPrefs.SetInt("Coin_cnt", Coin_cnt);
			
			Hint_paid = 0;
				
			PlayerPrefs.SetInt("Hint_paid", Hint_paid);
			First_time = 0;
			PlayerPrefs.SetInt("First_time", First_time);
			Sound = 1;
			PlayerPrefs.SetInt("Sound", Sound);
			usedNumbers = string.Empty;
			PlayerPrefs.SetString("usedNumbers", usedNumbers);
			
			LevelOpenedLetters = string.Empty;
			PlayerPrefs.SetString("LevelOpenedLetters", LevelOpenedLetters);
			LevelOpenedLetters_for_ai = new List<int>();
			
			auto_selected_arr = new int[0];
			PlayerPrefsX.SetIntArray("auto_selected_arr",auto_selected_arr);

			Helper1 = 0;
			
			PlayerPrefs.SetInt("Helper1", Helper1);
			Helper2 = 0;
			
			PlayerPrefs.SetInt("Helper2", Helper2);
			Finish = 0;
			PlayerPrefs.SetInt("Finish", Finish);
			
			get_coin();

			init_level(0, 0);
			Skip_level_btn.enabled = false;

	        SA_Singleton<GooglePlayManager>.instance.ResetAllAchievements();
	        SA_Singleton<GooglePlayManager>.instance.resetLeaderBoard("YOUR_LEADERBOARD_ID");

			Controller_Panels.NextPanel.SetActive(false);
			Controller_Panels.FinishPanel.SetActive(false);
			
			Controller_Panels.SettingsPanel.SetActive(false);
			break;
		case AndroidDialogResult.NO:
			Debug.Log("No button pressed");
	#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Reset - Reset_game() NO " );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Reset - Reset_game() NO " );
	#endif
			break;
		}
	}
	   

	//for aşağıdaki kısımlar


	//Harfe tıklayınca cevap harflerine yerleştir
	public void button_selected(int n)
	{

		 
		int slot = search_slot();

		controlArr[slot] = shuffle_arr[n];
		 
		add_to_map(n,slot);

		SetVisible(GameObject.Find(hName_arr[n]).GetComponent<UIButton>(), false);
		GameObject.Find(hName_arr[n]).GetComponent<UIButton>().enabled = false;

		UILabel Label_obj = GameObject.Find(lName_arr[slot]).GetComponent<UILabel>();
		Label_obj.text = shuffle_arr[n].ToString();

		GameObject.Find(aName_arr[slot]).GetComponent<UIButton>().enabled = true;
		 
		t = string.Empty;

		for (int i = 0; i < controlArr.Count; i++)
		{
			t += controlArr[i];
		}
		
		//Last Click Check
		if (on_answer_cnt == a_key.Length)
		{

			set_letter_enabled(false);
			check_result();

		}
		
	}
	//12 harf butonlarının hepsini enable veya diable et.
	public void set_letter_enabled(bool b)
	{
		for (int k = 0; k < 12; k++)
		{
			if (b)
			{
				GameObject.Find(hName_arr[k]).GetComponent<UIButton>().enabled = true;
			}
			else
			{
				GameObject.Find(hName_arr[k]).GetComponent<UIButton>().enabled = false;
			}
		}
	}
	public void remove_answer_btn(int n)
	{
		controlArr[n] = string.Empty;
		UILabel Label_obj = GameObject.Find(lName_arr[n]).GetComponent<UILabel>();
		Label_obj.text = string.Empty;
		on_answer_cnt--;
		
		SetVisible(GameObject.Find(hName_arr[map_arr[n]]).GetComponent<UIButton>(), true);
		GameObject.Find(hName_arr[map_arr[n]]).GetComponent<UIButton>().enabled = true;
		GameObject.Find(aName_arr[n]).GetComponent<UIButton>().enabled = false;
		map_arr[n] = 666;
		
		print_map();

		set_letter_enabled(true);
		SetVisibleLabel(wrong_txt, false);
	}
	public void print_map()
	{
		string mapp = string.Empty;
		for (int l = 0; l < map_arr.Count; l++)
		{
			mapp += map_arr[l] + ",";
		}
	}
	public int search_slot()
	{
		for (int i = 0; i < a_key.Length; i++)
		{
			if (controlArr[i].ToString() == string.Empty)
			{
				ret_val = i;

				on_answer_cnt++;
				break;
			}

		}
		return ret_val;
	}
	public void check_result()
	{
		if (t == (a_key.ToUpper()))
		{
			show_next();

		}
		else
		{
			Sound_wrong.Play();
			SetVisibleLabel(wrong_txt, true);

		}
	}
	public void show_finish()
	{
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Finish - show_finish()" );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Finish - show_finish()" );
	#endif
		PlayerPrefs.SetInt("Finish",1);
		Controller_Panels.FinishPanel.SetActive(true);
	}
	public void show_next()
	{
		
		Skip_level_btn.enabled = true;
		Hint_paid = 0;
		
		PlayerPrefs.SetInt("Hint_paid", Hint_paid);
		PlayerPrefs.SetString("LevelOpenedLetters", string.Empty);
		Helper1 = 0;
		PlayerPrefs.SetInt("Helper1", Helper1);
		Helper2 = 0;
		PlayerPrefs.SetInt("Helper2", Helper2);


		Controller_Panels.NextPanel.SetActive(true);
		Sound_congrats.Play();
		Level = (Level + 1);
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Next - show_next() : Level: " + Level);
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Next - show_next() : Level: " + Level);
	#endif
		
		
		PlayerPrefs.SetInt("Level", Level);
		//Son soru çözüldü: Next panelinde çıkılırsa yeniden başlarken yeni soru çekilir
		PlayerPrefs.SetInt("Finish",1);
		//Seviye submit et
 		SA_Singleton<GooglePlayManager>.instance.submitScoreById("YOUR_LEADERBOARD_ID", Level);



		switch (Level)
		{
		    case 1:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID1);
		        break;
		    case 3:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID2);
		        break;
		    case 4:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID3);
		        break;
		    case 10:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID4);
		        break;
		    case 20:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID5);
		        break;
		    case 30:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID6);
		        break;
		    case 40:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID7);
		        break;
		    case 50:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID8);
		        break;
		    case 100:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID9);
		        break;
		    case 200:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID10);
		        break;
		    case 300:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID11);
		        break;
		    case 400:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID12);
		        break;
		    case 500:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID13);
		        break;
		    case 600:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID14);
		        break;
		    case 700:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID15);
		        break;
		    case 800:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID16);
		        break;
		    case 900:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID17);
		        break;
		    case 1000:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID18);
		        break;
		    case 1100:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID19);
		        break;
		    case 1200:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID20);
		        break;
		    case 1300:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID21);
		        break;
		    case 1400:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID22);
		        break;
		    case 1500:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID23);
		        break;
		    case 1600:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID24);
		        break;
		    case 1700:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID25);
		        break;
		    case 1800:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID26);
		        break;
		    case 1900:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID27);
		        break;
		    case 2000:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID28);
		        break;
		    case 3000:
		     
		        SA_Singleton<GooglePlayManager>.instance.reportAchievementById(ACHIEVEMENT_ID29);
		        break;

		}

	}

	public void check_connection()
	{
		string html = GetHtmlFromUri(Connection_url);
		if (html == string.Empty)
		{
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
	SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Connection - check_connection() NO");
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Connection - check_connection() NO");
	#endif
			 
			Controller_Panels.NoConnectionPanel.SetActive(true);
		}
		else
		{
			if (html.Contains("schema.org/WebPage")) {
				#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
	SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Connection - check_connection() YES");
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Connection - check_connection() YES");
	#endif
			}
		}
	}
	
	public int get_new_res_id(){
		LevelOpenedLetters = PlayerPrefs.GetString("LevelOpenedLetters");
		int ret = UnityEngine.Random.Range(0, a_key.Length);
		while(LevelOpenedLetters.Contains("-"+ret.ToString()+"-")){
			ret = UnityEngine.Random.Range(0, a_key.Length);
		}
		
		LevelOpenedLetters = LevelOpenedLetters + "-"+ret.ToString()+"-";
		PlayerPrefs.SetString("LevelOpenedLetters", LevelOpenedLetters);
		return ret;
	}
	
	public int get_new_level_id(){
		usedNumbers = PlayerPrefs.GetString("usedNumbers");
		
		int ret = UnityEngine.Random.Range(0, Total_level);
		while(usedNumbers.Contains("-"+ret.ToString()+"-")){
			ret = UnityEngine.Random.Range(0, Total_level);
		}
		usedNumbers = usedNumbers + "-"+ret.ToString()+"-";
		PlayerPrefs.SetString("usedNumbers", usedNumbers);
		PlayerPrefs.SetInt("Finish",0);
		return ret;
	}
	
	public void init_level(int Level, int last_level)
	{
	#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : init_level: Level" + Level + " last_level:" + last_level);
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : init_level: Level" + Level + " last_level:" + last_level);
	#endif
		Sound = PlayerPrefs.GetInt("Sound");
		if (Sound == 1)
		{
			AudioListener.volume = 1.0f;
		}
		else
		{
			AudioListener.volume = 0.0f;

		}
		
		First_time = 1;
		
		PlayerPrefs.SetInt("First_time", First_time);
		PlayerPrefs.SetInt("Level", Level);

		LevelOpenedLetters_for_ai = new List<int>();
		
		
		tooltip_coin_hide();
		
		check_connection();
		

		if (Hint_paid == 1)
		{
			Hint_btn.normalSprite = "gorsel-ipucu-acik-btn";
			Hint_btn.pressedSprite = "gorsel-ipucu-acik-btn";
			Hint_btn.hoverSprite = "gorsel-ipucu-acik-btn";
			 
			helper3_btn.normalSprite = "yardimcilar-gorsel-ipucu-goster-btn";
			helper3_btn.pressedSprite = "yardimcilar-gorsel-ipucu-goster-btn";
			helper3_btn.hoverSprite = "yardimcilar-gorsel-ipucu-goster-btn";
			
			
		}
		else
		{
			Hint_btn.normalSprite = "gorsel-ipucu-btn";
			Hint_btn.pressedSprite = "gorsel-ipucu-btn-over";
			Hint_btn.hoverSprite = "gorsel-ipucu-btn-over";
			if (tips == 1)
			{
				helper3_btn.normalSprite = "yardimcilar-gorsel-ipucu-btn";
				helper3_btn.pressedSprite = "yardimcilar-gorsel-ipucu-btn-over";
				helper3_btn.hoverSprite = "yardimcilar-gorsel-ipucu-btn-over";
				helper3_btn.enabled = this.enabled;
				helper3_price_txt.text = "69";
			}
			else
			{
				helper3_btn.enabled = false;
				helper3_price_txt.text = string.Empty;
			}

		}

		
		
		answer_txt.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	
		Level_txt.text = (Level + 1).ToString();
 
		controlArr = new ArrayList();

		on_answer_cnt = 0;
		
		if (last_level != 0)
		{
			if (Finish == 0)
			{
				JsonData = Js[last_level] as Dictionary<string, object>;
			}
			else
			{
				Finish = 0;
				PlayerPrefs.SetInt("Finish",Finish);
				new_id = get_new_level_id();
				JsonData = Js[new_id] as Dictionary<string, object>;
			}
			
		}
		else
		{
			if (Level == 0)
			{

				JsonData = Js[0] as Dictionary<string, object>;
				if (usedNumbers.Length <= 0)
				{
					usedNumbers += "-0-";

					PlayerPrefs.SetString("usedNumbers", usedNumbers);
				}
			}
						else
			{
				new_id = get_new_level_id();
				JsonData = Js[new_id] as Dictionary<string, object>;
				
						}
		}
	
	    question = JsonData["question"];
         
	    question_str = question.ToString();

	    question_txt.text = question_str;
 
        a_key = JsonData["a_key"].ToString();
        s_key = JsonData["s_key"].ToString();
		
        int id = int.Parse(JsonData["id"].ToString());
		 
	    if(Helper2 == 0){
			auto_selected_arr = new int[a_key.Length];
			for (int i = 0; i < a_key.Length; i++)
			{ 
				auto_selected_arr[i]=0;
			
			}
			PlayerPrefsX.SetIntArray("auto_selected_arr",auto_selected_arr);
		}
		as_arr = string.Empty;
		for(int i =0; i<auto_selected_arr.Length;i++){
			as_arr += auto_selected_arr[i];
		}

		string towordRenkli = "[de5a5a][b]" + a_key.ToUpper() + "[/b][-]";

	    question2_str = question_str.Replace(":)", towordRenkli);
	    question2_txt.text = "[000000]" + question2_str + "[-]";

	    answer_txt.text = a_key.ToUpper();

	    tips = int.Parse(JsonData["tips"].ToString());
	    if (tips == 1)
	    {
	        Hint_btn.enabled = true;
	        helper3_btn.enabled = true;

			 myGUITexture = (Texture2D)Resources.Load("Images/" + id);
	 		Hint_img.mainTexture = myGUITexture;
		 
				if (Hint_paid == 1)
				{
		 
					helper3_price_txt.text = string.Empty;
				}
				else
				{
					helper3_price_txt.text = "69";

			}
	    }
	    else
	    {
	        Hint_btn.enabled = false;
	        helper3_btn.enabled = false;
			Hint_btn.state = UIButtonColor.State.Disabled;
			helper3_btn.state = UIButtonColor.State.Disabled;

			helper3_price_txt.text = string.Empty;
	    }
	    //Harflerin alanının her zaman en üstte kalması için
	    SetVisibleLabel( wrong_txt, false);

		for (int i =0 ; i< a_key.Length  ; i++)
		{

			controlArr.Add(string.Empty);
		}

		shuffle_temp_arr = new List<string>();

		 
		map_arr = new List<int>();
		 
		shuffle_temp_arr.Add(ci.TextInfo.ToUpper(a_key) + s_key);
		
		shuffle_arr = shuffle_string(shuffle_temp_arr[0]);
		
		for (int i =0  ; i< a_key.Length  ; i++)
		{

			map_arr.Add(666);

		}
		
		print_map();
		//Reset ALl
		set_letters();
		set_answer_buttons(a_key.Length);

		if (Helper1 == 1)
		{

			Remove_letters();
			helper1_btn.enabled = false;

		}
		else
		{
			
			helper1_btn.enabled = true;
	
		}


		if (Helper2 == 1)
		{
			 
					for (int i = 0; i < a_key.Length; i++)
			{
				if (LevelOpenedLetters.Contains("-"+ i + "-"))
				{

					LevelOpenedLetters_for_ai.Add(i);
				}
			}
			int opened_cnt = LevelOpenedLetters_for_ai.Count;
			for(int j=0 ; j<a_key.Length-opened_cnt ; j++)
			{
			LevelOpenedLetters_for_ai.Add (666);
			}
			
			for(int ly=0 ; ly<opened_cnt ; ly++)
			{
				for (int as_i=0; as_i<shuffle_arr.Length ; as_i++)
				{
					float posX = GameObject.Find(hName_arr[as_i]).GetComponent<UIButton>().transform.localPosition.x;
					if( char.ToString(shuffle_arr[as_i]).ToUpper() ==  char.ToString(a_key[LevelOpenedLetters_for_ai[ly]]).ToUpper() && posX > -1000.0f )
					{
						set_auto_btn( as_i, LevelOpenedLetters_for_ai[ly]);
						break;
					}
				}
			}
		}
		if(Level == 16){
			rate();
		}
	}
	public void add_to_map(int from, int to)
	{
		map_arr[to] = from;
		print_map();
	}

	
	
	public string shuffle_string(string s)
	{	
		ArrayList letters = new ArrayList() ;
		ArrayList shuffled  = new ArrayList() ;
		for(int i=0;i<s.Length;i++)
		{
			letters.Add(s[i]);
		}
		string sh_str = string.Empty;
		while (shuffled.Count <12)
		{
			rnd = UnityEngine.Random.Range(0,letters.Count);
			shuffled.Add(letters[rnd]);
			letters.RemoveAt(rnd);
		}
		for (int i = 0; i < shuffled.Count; i++)
		{
			sh_str += shuffled[i];
		}
		return sh_str;

	}
	

	public void set_letters()
	{
		 
		SetVisibleLabel(wrong_txt, false);

		for (int i = 0; i < 12; i++)
		{
			 
			UILabel Label_obj = GameObject.Find(tName_arr[i]).GetComponent<UILabel>();
			Label_obj.text = shuffle_arr[i].ToString();
			SetVisible(GameObject.Find(hName_arr[i]).GetComponent<UIButton>(), true);
			GameObject.Find(hName_arr[i]).GetComponent<UIButton>().enabled = true;
		}

		
	}
	
	public void set_coin(string action, int cnt){
		
		Coin_cnt = PlayerPrefs.GetInt("Coin_cnt");
		if(action == "add"){
			Coin_cnt += cnt;
		}else{
			Coin_cnt -= cnt;
		}
		PlayerPrefs.SetInt("Coin_cnt", Coin_cnt);
		Sound_new_coin.Play();
		
		get_coin();
	}
	public void get_coin(){
		Coin_cnt = PlayerPrefs.GetInt("Coin_cnt");
		Coin_txt.text = Coin_cnt.ToString();
		#if UNITY_ANDROID
#if UNITY_EDITOR
	 
#else
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Panel Main : Coin - get_coin() Coin_cnt:" + Coin_cnt );
	#endif
	#endif
	#if UNITY_IPHONE
	VGAds.Instance.SendViewForIos("Panel Main : Coin - get_coin() Coin_cnt:" + Coin_cnt );
	#endif
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		        {
		           
		            Application.Quit();
		        }

 
	}
	
	void OnInterstisialsLoaded()
	{
		IsInterstisialsAdReady = true;
	}
	
	void OnInterstisialsOpen()
	{
		IsInterstisialsAdReady =false;
	}
	
	/// <summary>
	/// Gets the html from URI.
	/// </summary>
	/// <returns>The html from URI.</returns>
	/// <param name="resource">Resource.</param>
	public string GetHtmlFromUri(string resource)
	{
		string html = string.Empty;
		HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
		//Her seviye başında ana iş parçacığında çalışır: yavaş ağda oyunu dondurmasın
		req.Timeout = req.ReadWriteTimeout = 3000;
		try
		{
			using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
			{
				bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
				if (isSuccess)
				{
					using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
					{
						//We are limiting the array to 80 so we don't have
						//to parse the entire html document feel free to 
						//adjust (probably stay under 300)
						char[] cs = new char[80];
						reader.Read(cs, 0, cs.Length);
						foreach(char ch in cs)
						{
							html +=ch;
						}
					}
				}
			}
		}
		catch 
		{
			return "";
		}
		return html;
	}
    }
