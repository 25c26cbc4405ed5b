/*
 * Runs the example as a separate process for each game, types commands to its standard input, and
 * checks the lines that show prints, the logs of the plug-ins and the saved PlayerPrefs file. Each
 * Game gets a fresh temporary working folder, so its prefs start empty unless At writes progress
 * first, and a second Run of the same Game resumes what the first one saved. Output holding
 * several shows is split on "volume ", so shows[i] ends with the i-th show and shows[i + 1] begins
 * with that show's volume. Coin counts are traced from the 200 a new game holds.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using static Game;

// One test a job of DESIGN.md, through the example as a player types it.
public class JobTests
{
	[Fact]
	public void Start_shows_level_one_its_letters_slots_store_and_sound()
	{
		string o = new Game().Run("show");
		Assert.Equal("Kütüphaneden bir :) ödünç aldım.", Text(o, "question_txt"));
		Assert.Equal("200", Text(o, "Coin_cnt_txt"));
		// Twelve letters are offered, the five of KİTAP plus seven decoys; both sides are sorted
		// before they are compared.
		Assert.Equal(Sorted("KİTAPMERSNUO"), ShownLetters(o));
		// One shown slot for each of the answer's five letters.
		Assert.Equal(5, Enumerable.Range(0, 10).Count(i => Line(o, "Answer_Button" + i).Contains(" shown ")));
		Assert.Equal("350 Altin", Text(o, "tier1_txt"));
		Assert.Equal("41,99 TL", Text(o, "tier5_price_txt"));
		Assert.Contains(" shown ", Line(o, "Sound_on_btn"));
		Assert.Contains(" hidden ", Line(o, "Sound_off_btn"));
		Assert.Contains(" disabled ", Line(o, "Skip_level_btn"));
	}

	[Fact]
	public void Restart_resumes_question_coins_opened_and_removed_letters_and_sound()
	{
		Game game = new Game();
		// Coins: 200 - 59 for opening a letter - 89 for removing letters = 52, the value the
		// restart must keep.
		string before = game.Run("send Controllers Set_on_sound", "click helper2_btn", "click helper1_btn", "show");
		string after = game.Run("show");
		Assert.Equal("52", Text(after, "Coin_cnt_txt"));
		foreach (string name in new[] { "question_txt", "Sound_on_btn", "Sound_off_btn", "helper1_btn" }.Concat(Enumerable.Range(0, 5).Select(i => "Answer_Harf_" + i + "_txt")))
			Assert.Equal(Line(before, name), Line(after, name));
		// Twelve letters, less seven removed decoys, less the one already placed, leave four
		// shown.
		Assert.Equal(4, ShownLetters(after).Length);
		// Set_on_sound left the volume at 0, and the restart keeps it.
		Assert.EndsWith("volume 0", after.TrimEnd());
		// Quit on the next panel: the solved question is not shown again.
		Game solved = At(3, 5);
		// Taps(5) types the answer of question 5 and solves level 3, after which Level_txt reads 5
		// on restart.
		solved.Run(Taps(5));
		string next = solved.Run("show");
		Assert.Equal("5", Text(next, "Level_txt"));
		Assert.NotEqual("Bahçedeki :) ağacı bu yıl çok meyve verdi.", Text(next, "question_txt"));
	}

	[Fact]
	public void Letters_fill_slots_and_the_right_answer_opens_next_and_saves_the_level()
	{
		Game game = new Game();
		// The settings panel is opened and closed first; tap K fills the first slot, a click on
		// that slot empties it again, and then the whole answer is typed.
		string[] shows = game.Run(new[] { "send Controllers Settings_btn", "send Controllers Close_Settings_btn", "tap K", "show", "click Answer_Button0", "show" }
			.Concat(Taps(0)).Append("show").ToArray()).Split("volume ");
		Assert.Equal("K", Text(shows[0], "Answer_Harf_0_txt"));
		Assert.Contains(" inactive ", Line(shows[0], "Next"));
		Assert.Equal("", Text(shows[1], "Answer_Harf_0_txt"));
		// Taps upper-cases with Turkish rules, so the answer's i arrives as İ in the second slot.
		Assert.Equal("İ", Text(shows[2], "Answer_Harf_1_txt"));
		Assert.Contains(" active ", Line(shows[2], "Next"));
		// Solving level 0 plays the congratulation sound and submits score 1 and the first
		// achievement under the placeholder ids.
		Assert.Contains("Play sound: sound_congrats", shows[2]);
		Assert.Contains("[PlayGames] submitScoreById: YOUR_LEADERBOARD_ID 1", shows[2]);
		Assert.Contains("[PlayGames] reportAchievementById: YOUR_ACHIEVEMENT_ID_1", shows[2]);
		// The new level is already in the prefs file when the run ends, with Next still open.
		Assert.Contains("Level=1", File.ReadAllText(game.Prefs));
	}

	[Fact]
	public void Closing_next_gives_a_new_question_three_coins_and_the_interstitial_at_level_eleven()
	{
		// Solving level 10 reaches 11, where the interstitial is requested; closing Next pays 3
		// coins (200 + 3 = 203), and Level_txt reads one more than the saved level.
		string o = At(10, 5).Run(Taps(5).Append("click Close_Next_btn").Append("show").ToArray());
		Assert.Contains("[Ads] StartInterstitialAd", o);
		Assert.Equal("203", Text(o, "Coin_cnt_txt"));
		Assert.Equal("12", Text(o, "Level_txt"));
		Assert.Contains(" inactive ", Line(o, "Next"));
		// The new question is neither question 0 nor question 5, which was just solved.
		Assert.DoesNotContain(Text(o, "question_txt"), new[] { "Kütüphaneden bir :) ödünç aldım.", "Bahçedeki :) ağacı bu yıl çok meyve verdi." });
	}

	[Fact]
	public void Remove_letters_hides_the_decoys_for_89_coins()
	{
		string o = new Game().Run("click helper1_btn", "show");
		// Only the five answer letters remain, and 200 - 89 = 111.
		Assert.Equal(Sorted("KİTAP"), ShownLetters(o));
		Assert.Equal("111", Text(o, "Coin_cnt_txt"));
		Assert.Contains("Play sound: sound_remove letters", o);
		Assert.Contains(" disabled ", Line(o, "helper1_btn"));
	}

	[Fact]
	public void Open_letter_places_and_locks_one_answer_letter_for_59_coins()
	{
		string o = new Game().Run("click helper2_btn", "show");
		// The answer slots that now hold a letter; there must be exactly one, and it must hold the
		// answer's letter at that index.
		int[] open = Enumerable.Range(0, 5).Where(i => Text(o, "Answer_Harf_" + i + "_txt") != "").ToArray();
		Assert.Single(open);
		Assert.Equal("KİTAP"[open[0]].ToString(), Text(o, "Answer_Harf_" + open[0] + "_txt"));
		// The opened slot is disabled, so a click on it runs none of its callbacks.
		Assert.Contains(" disabled sprite=harfler-cevap-bg-over", Line(o, "Answer_Button" + open[0]));
		// 200 - 59 = 141.
		Assert.Equal("141", Text(o, "Coin_cnt_txt"));
		Assert.Contains("Play sound: sound_open_letter", o);
	}

	[Fact]
	public void Picture_hint_asks_then_shows_the_picture_for_69_coins()
	{
		// YES is delivered as the Answer message to the AndroidDialog object that Create made.
		string o = new Game().Run("send Controllers Close_Hint_btn", "click Hint_btn", "send AndroidDialog Answer YES", "show");
		Assert.Contains("[Dialog] Dikkat: Bu ipucunu 69 altına açabilirsin", o);
		// 200 - 69 = 131; after the purchase the price label is empty.
		Assert.Equal("131", Text(o, "Coin_cnt_txt"));
		Assert.Contains(" active ", Line(o, "Hint"));
		Assert.EndsWith("texture=1", Line(o, "Hint_img"));
		Assert.Equal("", Text(o, "helper3_price_txt"));
	}

	[Fact]
	public void Skip_level_gives_another_question_at_the_same_level_for_109_coins()
	{
		// The skip logs init_level for the same level, 200 - 109 = 91, and Level_txt stays at 2.
		string o = At(1, 5).Run("click Skip_level_btn", "show");
		Assert.Contains("init_level: Level1 last_level:0", o);
		Assert.Equal("91", Text(o, "Coin_cnt_txt"));
		Assert.Equal("2", Text(o, "Level_txt"));
	}

	[Fact]
	public void Reset_asks_then_puts_level_one_and_200_coins_back()
	{
		// The game starts at level 3 with 50 coins, so both the reset's level 1 and its 200 coins
		// show up as changes.
		string o = At(3, 5, 50).Run("click Reset_btn", "send AndroidDialog Answer YES", "show");
		Assert.Contains("[Dialog] Dikkat: Oyun baştan başlayacaktır!", o);
		Assert.Equal("1", Text(o, "Level_txt"));
		Assert.Equal("200", Text(o, "Coin_cnt_txt"));
		Assert.Equal("Kütüphaneden bir :) ödünç aldım.", Text(o, "question_txt"));
		// Achievements are reset before the leaderboard, on consecutive lines.
		Assert.Contains("[PlayGames] ResetAllAchievements\n[PlayGames] resetLeaderBoard: YOUR_LEADERBOARD_ID", o);
		foreach (string panel in new[] { "Next", "Finish", "Settings" })
			Assert.Contains(" inactive ", Line(o, panel));
	}

	[Fact]
	public void Video_ad_button_follows_the_cache_and_a_viewed_ad_gives_5_coins()
	{
		// Cached followed by failed leaves Vungle_btn disabled at the first show, and a second
		// cached event enables it for the next; the viewed event's argument arrives as one string.
		string[] shows = new Game().Run("send VungleAdAgent onAdCachedEvent", "send VungleAdAgent onFailedToCacheAdEvent nofill", "show",
			"send VungleAdAgent onAdCachedEvent", "show", "click Vungle_btn", "send VungleAdAgent onAdStartedEvent", "send VungleAdAgent onAdViewedEvent 30^30^true", "send VungleAdAgent onAdEndedEvent", "show").Split("volume ");
		Assert.Contains(" disabled ", Line(shows[0], "Vungle_btn"));
		Assert.Contains(" enabled ", Line(shows[1], "Vungle_btn"));
		Assert.Contains("[VungleAdAgent] PlayAd\n[Java] com.vungle.publisher.VunglePub.playAd()", shows[2]);
		Assert.Contains("OnAdStarted() Fired.", shows[2]);
		Assert.Contains("OnAdEnded() Fired.", shows[2]);
		Assert.Contains("Play sound: sound_new_coin", shows[2]);
		// 200 + 5 = 205 after the viewed ad.
		Assert.Equal("205", Text(shows[2], "Coin_cnt_txt"));
	}

	[Fact]
	public void Settings_open_alone_switch_the_sound_close_and_contact()
	{
		// shows[0] holds the state with settings open; shows[1] starts with that show's volume and
		// holds the state after sound off, close and contact; shows[2] starts with the last
		// volume.
		string[] shows = new Game().Run("send Controllers Settings_btn", "send Controllers Set_on_sound", "show",
			"send Controllers Set_off_sound", "send Controllers Close_Settings_btn", "send Controllers Contact_btn", "show").Split("volume ");
		Assert.Contains(" active ", Line(shows[0], "Settings"));
		foreach (string panel in new[] { "Menu", "Hint", "Helpers", "Next", "Finish", "Store", "NoConnection" })
			Assert.Contains(" inactive ", Line(shows[0], panel));
		Assert.Contains(" shown ", Line(shows[0], "Sound_off_btn"));
		// After Set_on_sound the volume is 0, and after Set_off_sound it is 1, as these two
		// asserts read.
		Assert.StartsWith("0", shows[1]);
		Assert.Contains(" shown ", Line(shows[1], "Sound_on_btn"));
		Assert.Contains(" active ", Line(shows[1], "Menu"));
		Assert.Contains(" inactive ", Line(shows[1], "Settings"));
		Assert.Contains("OpenURL: mailto:contact@puzzlestudio.example?subject=", shows[1]);
		Assert.StartsWith("1", shows[2]);
	}

	[Fact]
	public void Store_helpers_and_hint_panels_open_and_close_with_the_banner()
	{
		string[] shows = new Game().Run("send Controllers Settings_btn", "send Controllers Store_btn", "send Controllers Helpers_btn", "show",
			"send Controllers Close_Store_btn", "send Controllers Close_Helpers_btn", "send Controllers Close_Hint_btn", "send Controllers GoBack", "show").Split("volume ");
		Assert.Contains(" active ", Line(shows[0], "Store"));
		Assert.Contains(" active ", Line(shows[0], "Helpers"));
		foreach (string panel in new[] { "Store", "Helpers", "Hint" })
			Assert.Contains(" inactive ", Line(shows[1], panel));
		Assert.Contains(" active ", Line(shows[1], "Menu"));
		// Substring(13) drops the "[Ads] banner " prefix, leaving the order of every Show and Hide
		// across the run.
		string banner = string.Join(",", string.Concat(shows).Split('\n').Where(l => l.StartsWith("[Ads] banner")).Select(l => l.Substring(13)));
		Assert.Equal("Hide,Hide,Show,Show,Show,Hide", banner);
	}

	[Fact]
	public void Start_connects_analytics_and_play_games()
	{
		// No commands are sent: standard input ends at once, so only the start-up logs are
		// checked.
		string o = new Game().Run();
		Assert.Contains("[Analytics] StartTracking\n[Analytics] SetTrackerID: UA-00000000-0\n[Analytics] SendView: !!!Analytics init!!!", o);
		Assert.Contains("[Analytics] SendView: !!!!Home Screen!!!!", o);
		Assert.Contains("[PlayGames] connect", o);
	}

	[Fact]
	public void Connection_check_shows_no_connection_without_a_page_and_sends_yes_with_one()
	{
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
		Task.Run(() =>
		{
			while (true)
				using (TcpClient client = server.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					StreamReader request = new StreamReader(stream);
					// Reads the request up to its blank line, then answers 200 with a page whose
					// body holds a schema.org WebPage marker.
					while (!string.IsNullOrEmpty(request.ReadLine())) { }
					stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n<html itemtype=\"http://schema.org/WebPage\">"));
				}
		});
		string[] commands = { "send Controllers Settings_btn", "click Close_Next_btn", "show" };
		Game online = new Game { Url = url };
		string on = online.Run(commands);
		// Once the server is stopped, the same URL refuses connections, so the offline game gets
		// no page.
		server.Stop();
		Game offline = new Game { Url = url };
		string off = offline.Run(commands);
		Assert.Contains("check_connection() YES", on);
		Assert.DoesNotContain("check_connection() NO", on);
		Assert.Contains(" inactive ", Line(on, "NoConnection"));
		Assert.Contains("check_connection() NO", off);
		Assert.Contains(" active ", Line(off, "NoConnection"));
		// A server that never answers, and one that stops after the headers: the check gives up within seconds.
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		// This listener takes connections into its backlog but never accepts, reads or answers
		// them.
		silent.Start();
		TcpListener headers = new TcpListener(IPAddress.Loopback, 0);
		headers.Start();
		// Keeps each accepted client referenced and open, so the connection stays up after the
		// headers with no body and no close.
		List<TcpClient> open = new List<TcpClient>();
		Task.Run(() =>
		{
			while (true)
			{
				open.Add(headers.AcceptTcpClient());
				open.Last().GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n"));
			}
		});
		foreach (TcpListener stalled in new[] { silent, headers })
		{
			Stopwatch clock = Stopwatch.StartNew();
			string slow = new Game { Url = "http://127.0.0.1:" + ((IPEndPoint)stalled.LocalEndpoint).Port + "/" }.Run();
			// Each whole run, from start to exit, must finish within 30 seconds even though no
			// page ever completes.
			Assert.InRange(clock.Elapsed.TotalSeconds, 0, 30);
			Assert.Contains("check_connection() NO", slow);
		}
	}

	[Fact]
	public void Level_16_asks_for_a_rating_and_yes_opens_the_store()
	{
		// At level 16 the rating dialog opens during start-up, so the only command answers it.
		string o = At(16, 3).Run("send AndroidDialog Answer YES");
		Assert.Contains("[Dialog] Destek: ", o);
		Assert.Contains("OpenURL: market://details?id=", o);
	}

	[Fact]
	public void Back_key_quits()
	{
		// After Quit the loop reads no more lines, so show never runs and no volume line is
		// printed.
		string o = new Game().Run("key Escape", "show");
		Assert.Contains("Application.Quit", o);
		Assert.DoesNotContain("volume", o);
	}

	[Fact]
	public void Select_letter0_moves_it_and_a_tapped_tooltip_hides()
	{
		// With 10 coins, fewer than the 89 that removing letters costs, the coin tooltip is shown;
		// a click on it hides it again.
		string[] shows = At(0, 0, 10).Run("send Controllers select_letter0", "click helper1_btn", "show", "click tooltip_coin_btn", "show").Split("volume ");
		Assert.Contains(" at (70, 10, 0) ", Line(shows[0], "Letter_Button0"));
		Assert.Contains(" shown ", Line(shows[0], "tooltip_coin_btn"));
		Assert.Contains(" hidden ", Line(shows[1], "tooltip_coin_btn"));
	}
}
