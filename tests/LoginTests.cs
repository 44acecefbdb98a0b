/*
 * Drives the login scene against a local web server that each test instance starts. The
 * constructor starts the server on port 0, writes its accounts file with one account, and
 * publishes the server's URL in GAME_WEB_SERVER. Dispose stops the server and deletes the file,
 * and xUnit builds a new instance for each test, so no accounts or server settings carry over.
 * Tests begin with Play.Start and go on with Play.Run. They assert on the show and prefs dumps,
 * and on the accounts file the server rewrites.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The login scene as the player builds it, against the web server stand-in on a free loopback port.</summary>
public class LoginTests : IDisposable
{
	/// <summary>
	/// Port 0 lets the system pick a free port. The field is not readonly because the server-down
	/// test replaces it with a new server on the same port.
	/// </summary>
	WebServer server = WebServer.Start (0);
	readonly string accounts = Path.GetTempFileName ();

	public LoginTests () {
		// Each account is one space-separated line, and the server reads and writes this same
		// file.
		File.WriteAllText (server.AccountsFile = accounts, "1 alice pw1 Ali 0\n");
		Environment.SetEnvironmentVariable ("GAME_WEB_SERVER", server.Url);
	}

	public void Dispose () {
		server.Dispose ();
		File.Delete (accounts);
	}

	/// <summary>
	/// Show and prefs come last, so one result holds both the screen after the click and what was
	/// saved.
	/// </summary>
	static string[] Login (string name, string pwd) =>
		new[] { "type input_loginName " + name, "type input_loginPwd " + pwd, "click UIControl clickLoginGame", "show", "prefs" };

	[Fact]
	public void Server_config_loads_under_the_mask_then_the_login_panel_shows () {
		// At 0.03 s the mask still shows its loading label. By 0.13 s the config has arrived, the
		// mask is gone and the login box shows.
		Assert.Contains ("lab_maskContent \"服务器基础数据加载中\"", Play.Start ("LoginScene", "wait 0.03", "show"));
		string s = Play.Run ("wait 0.1", "show");
		Assert.DoesNotContain ("Panel_mask", s);
		Assert.Contains ("loginBox/input_loginName", s);
		Assert.Contains ("lab_notice \"欢迎来到本机测试服务器\"", s);
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo ("fr-FR");	// a comma for the decimal point: the config's version 3.3 still reads
		// The culture is restored in finally so a failed assert cannot leave fr-FR for later
		// tests.
		try { Assert.Contains ("loginBox/input_loginName", Play.Start ("LoginScene", "wait 0.1", "show")); }
		finally { CultureInfo.CurrentCulture = culture; }
	}

	[Fact]
	public void Forced_update_shows_its_dialog_refuses_login_and_opens_the_update_url () {
		// A newer version with the force flag shows the update dialog at start. Login is then
		// refused with the same text on the mask, and confirming opens the server's /update URL.
		server.Version = "3.4";
		server.Force = "1";
		Assert.Contains ("lab_content \"客户端发现新版本，请更新。\"", Play.Start ("LoginScene", "wait 0.1", "show"));
		Assert.Contains ("lab_maskContent \"客户端发现新版本，请更新。\"", Play.Run (Login ("alice", "pw1")));
		Assert.Contains ("Application.OpenURL " + server.Url + "/update", Play.Run ("click UIControl clickDialogConfirm"));
	}

	[Fact]
	public void Log_in_saves_the_account_and_loads_the_menu () {
		Play.Start ("LoginScene", "wait 0.1");
		string s = Play.Run (Login ("alice", "pw1"));
		// A login loads new_UI_01 and saves four prefs. The leading newline on the last one keeps
		// it from matching inside ttbcd_PlayerLoginName.
		Assert.Contains ("\"new_UI_01\"", s);
		foreach (string kv in new[] { "ttbcd_PlayerLoginName = alice", "ttbcd_PlayerLoginPwd = pw1", "ttbcd_PlayerNickName = Ali", "\nplayerLoginName = alice" })
			Assert.Contains (kv, s);
	}

	[Fact]
	public void Register_and_quick_register_make_accounts_and_a_new_one_logs_in () {
		// Quick register makes a generated login and shows it with its password in the dialog.
		Assert.Contains ("\"登录名: guest2\\n密码: ", Play.Start ("LoginScene", "wait 0.1", "click UIControl clickLoginQuickReg", "show"));
		Play.Run ("click UIControl clickDialogBack", "click UIControl clickLoginReg", "type input_regLoginName bob", "type input_regLoginPwd pw");
		// Confirming with the nickname still empty gives the empty-field message.
		Assert.Contains ("\"输入框不能为空.\"", Play.Run ("click UIControl clickLoginConfirmReg____new", "show"));
		// Each try begins with a 3.1 s wait before the nickname is typed.
		string[] Reg (string nick) => new[] { "wait 3.1", "type input_regNickName " + nick, "click UIControl clickLoginConfirmReg____new", "show" };
		// A nickname on the forbidden list is refused. A plain one then registers, and the server
		// appends "bob pw Bo" to the accounts file.
		Assert.Contains ("\"文字包含敏感字符，请检查\"", Play.Run (Reg ("客服")));
		Assert.Contains ("\"登录名: bob\\n密码: pw\\n昵称: Bo\\n\"", Play.Run (Reg ("Bo")));
		Assert.Contains ("bob pw Bo", File.ReadAllText (accounts));
		Assert.Contains ("\"new_UI_01\"", Play.Run ("click UIControl clickDialogConfirm", "click UIControl clickLoginGame"));
	}

	[Fact]
	public void Nickname_and_password_changes_are_saved () {
		// Typing a nickname into the quick-register dialog and confirming saves it to
		// ttbcd_PlayerNickName.
		Play.Start ("LoginScene", "wait 0.1", "click UIControl clickLoginQuickReg", "type Input_nickName Zed", "click UIControl clickDialogConfirm");
		Assert.Contains ("ttbcd_PlayerNickName = Zed", Play.Run ("prefs"));
		Play.Run ("click UIControl clickModifyPwd", "type input_modifyPwdLoginName alice", "type input_modifyPwdLoginPwd pw1", "type input_modifyPwdLoginNewPwd pw2");
		// Mismatched new passwords are refused. Matching ones succeed, and logging in with the new
		// password saves it.
		Assert.Contains ("\"您的输入有误，请重新输入\"", Play.Run ("type input_modifyPwdLogin2NdNewPwd pw3", "click UIControl clickModifyPwdConfirm", "show"));
		Assert.Contains ("\"密码修改成功！\"", Play.Run ("wait 3.1", "type input_modifyPwdLogin2NdNewPwd pw2", "click UIControl clickModifyPwdConfirm", "show"));
		Play.Run ("click UIControl clickDialogConfirm", "click UIControl clickModifyPwdBack");
		Assert.Contains ("ttbcd_PlayerLoginPwd = pw2", Play.Run (Login ("alice", "pw2")));
	}

	[Fact]
	public void Help_pages_about_and_exit_dialogs_and_the_objects_kept_for_the_menu () {
		// Going back two pages from page 2 lands on page 4, so paging wraps around.
		Assert.Contains ("help_page_2", Play.Start ("LoginScene", "wait 0.1", "click UIControl clickHelpGame", "click Panel_help btn_next_page", "show"));
		Assert.Contains ("help_page_4", Play.Run ("click Panel_help btn_last_page", "click Panel_help btn_last_page", "show"));
		Assert.DoesNotContain ("Panel_help", Play.Run ("click UIControl clickHelpBackMenu", "show"));
		Assert.Contains ("Panel_dialog/lab_content \"\"", Play.Run ("click UIControl clickAboutGame", "show"));
		Assert.Contains ("\"是否退出游戏?\"", Play.Run ("click UIControl clickDialogBack", "click UIControl clickExitGame", "show"));
		Assert.Contains ("Application.Quit", Play.Run ("click UIControl clickDialogConfirm"));
		// After the menu scene loads, Commands.Find still finds each of these login objects, so
		// they outlive the scene change.
		Play.Run (Login ("alice", "pw1"));
		Assert.Equal ("new_UI_01", Application.loadedLevelName);
		foreach (string kept in new[] { "input_loginName", "UIControl", "WebLogic", "total_all__Login", "total_big_Back" })
			Assert.NotNull (Commands.Find (kept));
	}

	[Fact]
	public void The_leaderboard_lists_the_accounts_and_the_rank_of_the_saved_login () {
		File.AppendAllText (accounts, "2 bob pw2 Bo 0\n3 cy pw3 Cy%7C 0\n");	// "Cy|": a short entry
		Play.Start ("LoginScene", "wait 0.1");
		// Logging in as the second account saves that login. The restarted scene's leaderboard
		// reads it and shows rank 2.
		Play.Run (Login ("bob", "pw2"));
		Commands.Start ("LoginScene");
		string s = Play.Run ("wait 0.1", "click UIControl clickBillboard", "wait 0.1", "show");
		foreach (string row in new[] { "item_1/lab_playerName \"Ali\"", "item_2/lab_playerName \"Bo\"", "item_2/lab_kills \"0\"", "lab_myRank \"您的排名:2\"" })
			Assert.Contains (row, s);
		Assert.Contains ("loginBox", Play.Run ("click Panel_billboard clickBillboardBackToMenu", "show"));
	}

	[Fact]
	public void With_the_server_down_the_error_dialog_retries_once_it_runs () {
		// With the server stopped, the first load fails into the error dialog.
		server.Dispose ();
		Assert.Contains ("lab_content \"加载数据失败\"", Play.Start ("LoginScene", "wait 0.1", "show"));
		// The new server reuses the old port, so the URL in GAME_WEB_SERVER still points at it and
		// the dialog's confirm retry gets through.
		server = WebServer.Start (new Uri (server.Url).Port);
		Assert.Contains ("loginBox/input_loginName", Play.Run ("click UIControl clickDialogConfirm", "wait 0.1", "show"));
		server.Dispose ();
		Assert.Contains ("lab_content \"加载数据失败\"", Play.Run ("wait 1201", "show"));	// the notice is read again every 20 minutes
		server = WebServer.Start (new Uri (server.Url).Port);
		Assert.DoesNotContain ("Panel_mask", Play.Run ("click UIControl clickDialogConfirm", "wait 0.1", "show"));
	}

	[Fact]
	public void A_wrong_password_gives_the_error_dialog_and_saves_nothing () {
		Play.Start ("LoginScene", "wait 0.1");
		// A wrong password shows the failure dialog and saves no ttbcd_ prefs, and the same
		// password also fails the password change.
		string s = Play.Run (Login ("alice", "nope"));
		Assert.Contains ("lab_content \"登录失败，请检查用户名和密码。\"", s);
		Assert.DoesNotContain ("ttbcd_", s);
		Play.Run ("click UIControl clickDialogConfirm", "click UIControl clickModifyPwd", "type input_modifyPwdLoginName alice", "type input_modifyPwdLoginPwd nope");
		Assert.Contains ("\"修改密码失败\"", Play.Run ("type input_modifyPwdLoginNewPwd x", "type input_modifyPwdLogin2NdNewPwd x", "click UIControl clickModifyPwdConfirm", "show"));
	}

	[Fact]
	public void A_taken_login_name_and_a_taken_nickname_are_refused () {
		// Registering a login name already in the file fails, and quick register refuses a
		// nickname an account already has.
		Play.Start ("LoginScene", "wait 0.1", "click UIControl clickLoginReg", "type input_regLoginName alice", "type input_regLoginPwd pw", "type input_regNickName Al");
		Assert.Contains ("\"注册失败，请重新尝试\"", Play.Run ("click UIControl clickLoginConfirmReg____new", "show"));
		Assert.Contains ("loginBox/input_loginName", Play.Run ("click UIControl clickDialogConfirm", "show"));
		Assert.Contains ("\"您的昵称与其他玩家重复,请重新输入.\"", Play.Run ("click UIControl clickLoginQuickReg", "type Input_nickName Ali", "click UIControl clickDialogConfirm", "show"));
	}
}
