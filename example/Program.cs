// The host's part, as Unity's player plays it: builds the scene, sends Awake, OnEnable and Start, then takes
// typed commands (click, tap, send, key, show) from standard input until its end or Application.Quit.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Every UI object the scripts look up by name; the suffix of each name picks its widget below, and
// list order is the order of creation, messages and show output.
List<string> names = new List<string> { "Menu", "NoConnection", "Hint", "Settings", "Helpers", "Next", "Finish", "Store", "Game",
	"Answer_holder", "Letter_holder1", "Hint_img", "question_txt", "question2_txt", "answer_txt", "wrong_txt", "Level_txt", "Coin_cnt_txt",
	"helper1_btn", "helper2_btn", "helper3_btn", "helper3_price_txt", "Hint_btn", "Hint_temp_btn", "Skip_level_btn", "Vungle_btn",
	"Close_Next_btn", "Reset_btn", "Reset2_btn", "Sound_on_btn", "Sound_off_btn", "tooltip_fb_btn", "tooltip_coin_btn" };
// Adds the tier1 to tier5 labels, then letter buttons 0 to 11 and answer slots 0 to 9, each paired
// with its label.
for (int i = 1; i <= 5; i++) names.AddRange(new[] { "tier" + i + "_txt", "tier" + i + "_price_txt" });
for (int i = 0; i < 12; i++) names.AddRange(new[] { "Letter_Button" + i, "Harf_" + i + "_txt" });
for (int i = 0; i < 10; i++) names.AddRange(new[] { "Answer_Button" + i, "Answer_Harf_" + i + "_txt" });

// The host's own list: objects the scripts create later, such as AndroidDialog, join only the
// engine's list, so Find and send reach them but Update and show do not.
List<GameObject> scene = new List<GameObject>();
foreach (string name in names)
{
	GameObject go = new GameObject(name);
	// A name ending in _btn or holding _Button gets a button, so Letter_Button3 is clickable and
	// Harf_3_txt gets a label; panels such as Menu carry only their Transform.
	if (name.EndsWith("_btn") || name.Contains("_Button")) go.AddComponent<UIButton>();
	else if (name.EndsWith("_txt")) go.AddComponent<UILabel>();
	else if (name == "Hint_img") go.AddComponent<UITexture>();
	else if (name == "Letter_holder1") go.AddComponent<UIPanel>();
	scene.Add(go);
}

GameObject controllers = new GameObject("Controllers");
controllers.AddComponent<Controller_Panels>();
controllers.AddComponent<Controller_Admob>();
controllers.AddComponent<Controller_Analytics>();
controllers.AddComponent<Controller_btn>();
GameObject main = new GameObject("Main");
// The connection check asks this machine only.
main.AddComponent<Main>().Connection_url = args.Length > 0 ? args[0] : "http://localhost:8080/";
GameObject vungle = new GameObject("Vungle");
vungle.AddComponent<VungleAdListener>();
vungle.AddComponent<VungleAdAgent>();
// Added last, so every UI object gets Awake and OnEnable before any controller does.
scene.AddRange(new[] { controllers, main, vungle });

foreach (GameObject go in scene)
{
	go.SendMessage("Awake");
	go.SendMessage("OnEnable");
}
// A second pass, so every Awake and OnEnable has run before any Start.
foreach (GameObject go in scene) go.SendMessage("Start");

bool running = true;
// The loop tests running before it reads the next line, so once a script calls Quit no later
// command is read.
Application.quitting += () => running = false;
string line;
while (running && (line = Console.ReadLine()) != null)
{
	// At most four parts, so the last one keeps its spaces: "send VungleAdAgent onAdViewedEvent
	// 30^30^true" gives the object, the method and 30^30^true; a blank line gives no parts and
	// matches null.
	string[] words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
	switch (words.ElementAtOrDefault(0))
	{
		case null:
			break;
		case "click":
			Send(words.ElementAtOrDefault(1), "OnClick", null);
			break;
		case "tap":
			Tap(words.ElementAtOrDefault(1));
			break;
		case "send" when words.Length > 2:
			Send(words.ElementAtOrDefault(1), words.ElementAtOrDefault(2), words.ElementAtOrDefault(3));
			break;
		case "key":
			KeyCode key;
			if (!Enum.TryParse(words.ElementAtOrDefault(1), out key))
			{
				Console.WriteLine("no such key: " + words.ElementAtOrDefault(1));
				break;
			}
			// The key counts as down for one frame only: every listed object gets Update, then the
			// key is cleared so later GetKeyDown calls see nothing.
			Input.keyDownThisFrame = key;
			foreach (GameObject go in scene) go.SendMessage("Update");
			Input.keyDownThisFrame = KeyCode.None;
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("commands: click NAME | tap LETTER | send OBJECT METHOD [ARG] | key KEY | show");
			break;
	}
}

void Send(string name, string method, string arg)
{
	GameObject go = GameObject.Find(name ?? string.Empty);
	// Find matches only active objects, so a button on an inactive panel is reported here rather
	// than clicked.
	if (go == null) Console.WriteLine("no active object named " + name);
	else go.SendMessage(method, arg);
}

// A touch on the first shown, enabled letter button whose label shows that letter.
void Tap(string letter)
{
	for (int i = 0; i < 12; i++)
	{
		UIButton button = GameObject.Find("Letter_Button" + i).GetComponent<UIButton>();
		// Hidden letters sit left of x = -10000, the same bound Show uses; only the first match is
		// clicked.
		if (button.enabled && button.transform.localPosition.x >= -10000 && GameObject.Find("Harf_" + i + "_txt").GetComponent<UILabel>().text == letter)
		{
			button.gameObject.SendMessage("OnClick");
			return;
		}
	}
	Console.WriteLine("no shown letter " + letter);
}

void Show()
{
	foreach (GameObject go in scene)
	{
		Vector3 p = go.transform.localPosition;
		string state = go.name + (go.activeSelf ? " active" : " inactive") + (p.x < -10000 ? " hidden" : " shown") + " at (" + p.x + ", " + p.y + ", " + p.z + ")";
		UIButton button = go.GetComponent<UIButton>();
		if (button != null) state += (button.enabled ? " enabled" : " disabled") + " sprite=" + button.normalSprite;
		UITexture texture = go.GetComponent<UITexture>();
		if (texture != null) state += " texture=" + (texture.mainTexture == null ? string.Empty : texture.mainTexture.name);
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) state += " text=" + label.text;
		Console.WriteLine(state);
	}
	// Printed last, this line ends each show; the tests split their output on "volume " to tell
	// one show from the next.
	Console.WriteLine("volume " + AudioListener.volume);
}
