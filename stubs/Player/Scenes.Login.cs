// Stand-in for the LoginScene scene file: the login screen's objects, its scripts and their Inspector fields.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterLogin () {
		Host.Builders["LoginScene"] = Login;
	}

	/// <summary>A new object under a parent, with one widget or input.</summary>
	static T Ui<T> (string name, GameObject parent, bool active = true) where T : Component => Obj (name, parent, active).AddComponent<T> ();

	static void Login () {
		GameObject root = Obj ("UI Root"), ctrl = Obj ("UIControl"), web = Obj ("WebLogic"), back = Obj ("total_big_Back");
		GameObject login = Obj ("Panel_login_01", root), box = Obj ("loginBox", login), left = Obj ("panel_loginLeft", login);
		GameObject reg = Obj ("Panel_login_register_01", root, false), pwd = Obj ("panel_modifyPwd", root, false);
		GameObject dialog = Obj ("Panel_dialog", root), mask = Obj ("Panel_mask", root, false), notice = Obj ("Panel_notice", root);
		GameObject help = Obj ("Panel_help", root, false), board = Obj ("Panel_billboard", root, false);

		WebLogic wl = web.AddComponent<WebLogic> ();
		LoginUIControl lui = ctrl.AddComponent<LoginUIControl> ();
		DialogControl dc = ctrl.AddComponent<DialogControl> ();
		MaskUIControl mc = ctrl.AddComponent<MaskUIControl> ();
		HelpUIControl hc = ctrl.AddComponent<HelpUIControl> ();
		ctrl.AddComponent<NoticeUIControl> ().panel_notice = notice;
		Panel_dialog pd = dialog.AddComponent<Panel_dialog> ();
		Panel_help ph = help.AddComponent<Panel_help> ();

		wl.baseWebServerForIP = new[] { Environment.GetEnvironmentVariable ("GAME_WEB_SERVER") ?? "http://127.0.0.1:8083" };
		CS2WebServer.DataStruct.ServerConfigData._Instance.webServerURL = wl.baseWebServerForIP[0];
		wl.dialogControl = dc; wl.loginUIControl = lui; wl.maskUIControl = mc; wl.panel_login = login;
		wl.panel_notice = notice; wl.lab_notice = Ui<UILabel> ("lab_notice", notice);

		lui.input_loginName = Ui<UIInput> ("input_loginName", box);
		lui.input_loginPwd = Ui<UIInput> ("input_loginPwd", box);
		lui.input_regLoginName = Ui<UIInput> ("input_regLoginName", reg);
		lui.input_regLoginPwd = Ui<UIInput> ("input_regLoginPwd", reg);
		lui.input_regNickName = Ui<UIInput> ("input_regNickName", reg);
		lui.input_modifyPwdLoginName = Ui<UIInput> ("input_modifyPwdLoginName", pwd);
		lui.input_modifyPwdLoginPwd = Ui<UIInput> ("input_modifyPwdLoginPwd", pwd);
		lui.input_modifyPwdLoginNewPwd = Ui<UIInput> ("input_modifyPwdLoginNewPwd", pwd);
		lui.input_modifyPwdLogin2NdNewPwd = Ui<UIInput> ("input_modifyPwdLogin2NdNewPwd", pwd);
		lui.webLogic = wl; lui.dialogControl = dc; lui.helpUIControl = hc; lui.maskUIControl = mc;
		lui.panel_reg = lui.Panel_login_register_01 = reg; lui.loginBox = box; lui.panel_loginLeft = left; lui.panel_modifyPwd = pwd;
		lui.ui_root = root; lui.uiControlObj = ctrl; lui.webLogicObj = web;

		pd.loginUIControl = lui;
		pd.total_change_nickName = Obj ("total_change_nickName", dialog, false);
		pd.Input_nickName = Ui<UIInput> ("Input_nickName", pd.total_change_nickName);
		dc.panel_Dialog = dialog; dc.panel_dialog = pd; dc.lab_content = Ui<UILabel> ("lab_content", dialog);
		dc.input_modifyName = Ui<UIInput> ("input_modifyName", dialog);
		dc.input_change_nickName = pd.Input_nickName;
		dc.webLogic = wl; dc.maskUIControl = mc; dc.loginUIControl = dc.Login_UIControl = lui;
		dc.Panel_login_01 = login; dc.Panel_login_register_01 = reg;

		mc.panel_mask = mask; mc.lab_maskContent = Ui<UILabel> ("lab_maskContent", mask);

		hc.panel_Help = help; hc.loginBox = box; hc.panel_loginLeft = left; hc.Panel_help_script = ph;
		hc.helpImgNow = Ui<UITexture> ("helpImgNow", help);
		hc.helpImgs = Enumerable.Range (1, 4).Select (i => new Texture2D { name = "help_" + i }).ToArray ();
		ph.total_itween_obj = Obj ("total_itween_obj", help);
		ph.help_page = Enumerable.Range (1, 4).Select (i => Obj ("help_page_" + i, ph.total_itween_obj)).ToArray ();
		ph.Panel_login_01 = login; ph.Panel_login_register_01 = reg;

		BillboardUIControl bb = wl.billboardUIControl = board.AddComponent<BillboardUIControl> ();
		bb.panel_billboard = board; bb.panel_mainMenu = login; bb.lab_myRank = Ui<UILabel> ("lab_myRank", board);
		bb.billboardItems = Enumerable.Range (1, 30).Select (i => Obj ("item_" + i, board)).ToArray ();
		bb.lab_playerNames = bb.billboardItems.Select (g => Ui<UILabel> ("lab_playerName", g)).ToArray ();
		bb.lab_kills = bb.billboardItems.Select (g => Ui<UILabel> ("lab_kills", g)).ToArray ();
		bb.lab_deaths = bb.billboardItems.Select (g => Ui<UILabel> ("lab_deaths", g)).ToArray ();

		total_all__Login total = Obj ("total_all__Login").AddComponent<total_all__Login> ();
		total.total_big_Back_obj = back;
		total.Camera_NGUI__Posi = Obj ("Camera", root).transform;
		total.net_things = new[] { root };
		back.AddComponent<about_CarModels_Login> ().total_back_size_ctrl_obj = back;
	}
}
