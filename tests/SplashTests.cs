/*
 * Drives the splash scene through Play with scripted commands and checks the returned text; each
 * Run continues the session Start opened, so waits add up and the asserts depend on their order.
 */
using System.Text.RegularExpressions;
using Xunit;

public class SplashTests
{
	[Fact]
	public void Timer_asks_for_the_login_scene_at_two_seconds () {
		// Waits of 1.9 then 0.2 seconds total 2.1, so the scene request shows only once two
		// seconds have passed.
		Assert.DoesNotContain ("LoginScene", Play.Start ("Splash", "wait 1.9"));
		Assert.Contains ("\"LoginScene\"", Play.Run ("wait 0.2"));
	}

	[Fact]
	public void Title_blinks_and_the_first_tap_alone_loads_the_menu () {
		Play.Start ("Splash", "wait 0.6");
		Assert.Contains ("touchScreen_continue", Play.Run ("show"));
		// At 1.1 seconds the prompt is hidden, so it blinks.
		Assert.DoesNotContain ("touchScreen_continue", Play.Run ("wait 0.5", "show"));
		Assert.Contains ("Splash/loading", Play.Run ("tap", "show"));
		string tapped = Play.Run ("tap", "wait 0.1", "show");
		// The second tap must not load the menu scene again.
		Assert.Single (Regex.Matches (tapped, "scene \"new_UI_01\""));
		Assert.Contains ("UI Root/Panel_Cover", tapped);
	}

	[Fact]
	public void Analytics_session_reports_resume_pause_and_kill () {
		Assert.Contains ("onResume", Play.Start ("Splash", "wait 0.1"));
		// A resume before any pause reports no pause.
		Assert.DoesNotContain ("onPause", Play.Run ("resume"));	// Unity's OnApplicationPause(false) as the app starts
		Assert.Contains ("onPause", Play.Run ("pause"));
		Assert.Contains ("onResume", Play.Run ("resume"));
		Assert.Contains ("GA.StartLevel", Play.Run ("gui StartLevel"));
		Assert.Contains ("GA.FinishLevel", Play.Run ("gui FinishLevel"));
		Assert.Contains ("onKillProcess", Play.Quit ());
	}
}
