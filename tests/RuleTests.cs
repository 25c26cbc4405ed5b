/*
 * xUnit tests that drive a Game with scripted command strings (clicks, taps, sent messages and
 * "show" dumps) and then check the text output with regexes and lookup helpers. Some tests call
 * Run twice on one Game, which acts as a restart, and read its Prefs file to check what was saved
 * in between.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests
{
	[Fact]
	public void Each_helper_with_too_few_coins_shows_the_coin_tooltip_and_takes_nothing()
	{
		string o = At(1, 3, 50).Run("click helper1_btn", "click helper2_btn", "click Hint_btn", "send AndroidDialog Answer YES", "click Skip_level_btn", "show");
		Assert.Equal(4, Regex.Matches(o, "tooltip_coin_show").Count);
		// Every logged Coin_cnt value must stay at 50, not just the final one, so a deduction that
		// was later refunded would still fail the test.
		Assert.All(Regex.Matches(o, "Coin_cnt:(\\d+)"), m => Assert.Equal("50", m.Groups[1].Value));
		Assert.Equal("50", Text(o, "Coin_cnt_txt"));
		Assert.Contains(" shown ", Line(o, "tooltip_coin_btn"));
		Assert.Equal(Sorted("AKERMTYILDIZ"), ShownLetters(o));
	}

	[Fact]
	public void A_full_wrong_answer_is_marked_and_a_tapped_slot_gives_its_letter_back()
	{
		// Splitting on "volume " puts the output of the first show in shows[0] and the output
		// after the slot click in shows[1], so each half can be checked on its own.
		string[] shows = new Game().Run("tap M", "tap E", "tap R", "tap S", "tap N", "show", "click Answer_Button2", "show").Split("volume ");
		Assert.Contains("Play sound: sound_wrong", shows[0]);
		Assert.Contains(" shown ", Line(shows[0], "wrong_txt"));
		// After a full wrong answer, all twelve letter buttons must be disabled until a slot is
		// cleared.
		Assert.All(Enumerable.Range(0, 12), i => Assert.Contains(" disabled ", Line(shows[0], "Letter_Button" + i)));
		Assert.Contains(" hidden ", Line(shows[1], "wrong_txt"));
		Assert.Equal("", Text(shows[1], "Answer_Harf_2_txt"));
		// Sorted comparison ignores button order and checks only which letters are back on offer.
		Assert.Equal(Sorted("KİTAPOUR"), ShownLetters(shows[1]));
	}

	[Fact]
	public void Hint_buttons_do_nothing_where_the_question_has_no_picture()
	{
		string o = At(1, 1).Run("click Hint_btn", "click helper3_btn", "show");
		Assert.DoesNotContain("[Dialog]", o);
		Assert.Contains(" disabled ", Line(o, "Hint_btn"));
		Assert.Equal("", Text(o, "helper3_price_txt"));
		Assert.Equal("200", Text(o, "Coin_cnt_txt"));
	}

	[Fact]
	public void Skip_is_off_at_the_first_level()
	{
		string o = new Game().Run("click Skip_level_btn", "show");
		Assert.DoesNotContain("Skip_level()", o);
		Assert.Equal("200", Text(o, "Coin_cnt_txt"));
	}

	[Fact]
	public void Skip_counts_the_coins_of_a_viewed_video_ad()
	{
		// The start of 106 coins plus the ad's reward is what pays for the skip, and no coin
		// tooltip may appear; 2 coins are left afterwards.
		string o = At(10, 5, 106).Run("send VungleAdAgent onAdViewedEvent 30^30^true", "click Skip_level_btn", "show");
		Assert.DoesNotContain("tooltip_coin_show", o);
		Assert.Contains("init_level: Level10 last_level:0", o);
		Assert.Equal("2", Text(o, "Coin_cnt_txt"));
		Assert.Equal("11", Text(o, "Level_txt"));
	}

	[Fact]
	public void Skip_is_off_again_after_a_reset()
	{
		string o = At(10, 5).Run("click Reset_btn", "send AndroidDialog Answer YES", "click Skip_level_btn", "show");
		Assert.DoesNotContain("Skip_level()", o);
		Assert.Contains(" disabled ", Line(o, "Skip_level_btn"));
		Assert.Equal("200", Text(o, "Coin_cnt_txt"));
	}

	[Fact]
	public void A_reset_after_the_finish_resumes_the_saved_question_on_a_restart()
	{
		Game game = At(19, 7);
		// The finish is reached, reset and reached again in one Run, so the saved state comes from
		// the second pass.
		string before = game.Run(new[] { "send Controllers Settings_btn" }.Concat(Taps(7)).Concat(new[] { "click Close_Next_btn", "click Reset_btn", "send AndroidDialog Answer YES" })
			.Concat(Taps(0)).Append("click Close_Next_btn").Append("show").ToArray());
		Assert.Contains("Finish=0", File.ReadAllText(game.Prefs));
		// A second Run on the same Game reloads from Prefs, so matching question text shows that
		// the saved question was resumed.
		string after = game.Run("show");
		Assert.Equal("2", Text(after, "Level_txt"));
		Assert.Equal(Text(before, "question_txt"), Text(after, "question_txt"));
	}

	[Fact]
	public void Dialogs_answered_no_change_nothing()
	{
		string o = At(2, 3, 150).Run("click Reset2_btn", "send AndroidDialog Answer NO", "click helper3_btn", "send AndroidDialog Answer NO", "show");
		Assert.Contains("Reset_game() NO", o);
		Assert.Equal(2, Regex.Matches(o, "No button pressed").Count);
		Assert.Equal("150", Text(o, "Coin_cnt_txt"));
		Assert.Equal("3", Text(o, "Level_txt"));
		// The helper3 price stays at 69, which shows that the NO answer left this helper unused.
		Assert.Equal("69", Text(o, "helper3_price_txt"));
	}

	[Fact]
	public void The_last_question_leads_to_the_finish_panel()
	{
		Game game = At(19, 7);
		string o = game.Run(new[] { "send Controllers Settings_btn" }.Concat(Taps(7)).Append("click Close_Next_btn").Append("show").ToArray());
		Assert.Contains("[PlayGames] reportAchievementById: YOUR_ACHIEVEMENT_ID_5", o);
		Assert.Contains(" active ", Line(o, "Finish"));
		Assert.Contains("Finish=1", File.ReadAllText(game.Prefs));
	}

	[Fact]
	public void Remove_letters_after_a_restart_with_an_opened_letter_keeps_it_and_takes_89_coins()
	{
		Game game = new Game();
		// The first Run opens a letter; the second Run starts again from the saved state.
		string before = game.Run("click helper2_btn", "show");
		string after = game.Run("click helper1_btn", "show");
		Assert.DoesNotContain("Exception", after);
		// A new Game starts with 200 coins, so ending at 52 means 89 for removing letters and 59
		// for the opened letter.
		Assert.Equal("52", Text(after, "Coin_cnt_txt"));
		Assert.Equal(4, ShownLetters(after).Length);
		// All five answer slots must read the same before and after, so the opened letter survives
		// the removal.
		Assert.All(Enumerable.Range(0, 5), i => Assert.Equal(Line(before, "Answer_Harf_" + i + "_txt"), Line(after, "Answer_Harf_" + i + "_txt")));
	}
}
