// Stand-in for the game's web server: plain HTTP on 127.0.0.1, the paths WebLogic asks for, accounts kept in a file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

// Replies are "key=value" lines (Tools.getLineValue takes what follows the first '='), values URL-escaped
// because WebLogic unescapes the whole reply; GetServerConfig.txt is bare values, one a line.
public class WebServer : IDisposable
{
	public string Url, Version, Force, AccountsFile;
	HttpListener listener = new HttpListener();
	const string Fail = "result=0";

	static string Env(string name, string def) => Environment.GetEnvironmentVariable(name) ?? def;

	// port 0: a free loopback port. Dispose stops it.
	public static WebServer Start(int port)
	{
		if (port == 0)
		{
			var t = new TcpListener(IPAddress.Loopback, 0);
			t.Start();
			port = ((IPEndPoint)t.LocalEndpoint).Port;
			t.Stop();
		}
		var s = new WebServer { Url = "http://127.0.0.1:" + port, Version = Env("GAME_SERVER_VERSION", "3.3"),
			Force = Env("GAME_SERVER_FORCE_UPDATE", "0"), AccountsFile = Env("GAME_ACCOUNTS_FILE", "accounts.txt") };
		s.listener.Prefixes.Add(s.Url + "/");
		s.listener.Start();
		new Thread(s.Loop) { IsBackground = true }.Start();
		return s;
	}

	public void Dispose() => listener.Close();

	static void Main(string[] args)
	{
		var s = Start(args.Length > 0 ? int.Parse(args[0]) : new Uri(Env("GAME_WEB_SERVER", "http://127.0.0.1:8083")).Port);
		Console.WriteLine("listening on " + s.Url);
		Thread.Sleep(Timeout.Infinite);
	}

	void Loop()
	{
		while (true)
		{
			HttpListenerContext c;
			try { c = listener.GetContext(); } catch { return; }
			var r = c.Response;
			try
			{
				string body = Answer(c.Request.Url.AbsolutePath, HttpUtility.ParseQueryString(c.Request.Url.Query));
				if (body == null) r.StatusCode = 404;
				else { r.ContentType = "text/plain; charset=utf-8"; r.OutputStream.Write(Encoding.UTF8.GetBytes(body)); }
			}
			catch (Exception e) { Console.WriteLine(e.Message); r.StatusCode = 500; }
			r.Close();
		}
	}

	// an account: id, login name, password, nickname, quick-registered (1/0)
	List<string[]> Load() => File.Exists(AccountsFile) ? File.ReadAllLines(AccountsFile).Where(l => l != "")
		.Select(l => l.Split(' ').Select(Uri.UnescapeDataString).ToArray()).ToList() : new List<string[]>();

	void Save(List<string[]> a) => File.WriteAllLines(AccountsFile, a.Select(f => string.Join(" ", f.Select(Uri.EscapeDataString))));

	static string Reply(params string[] kv)
	{
		var sb = new StringBuilder();
		for (int i = 0; i < kv.Length; i += 2) sb.Append(kv[i] + "=" + Uri.EscapeDataString(kv[i + 1]) + "\n");
		return sb.ToString();
	}

	string Answer(string path, NameValueCollection q)
	{
		var a = Load();
		string name = q["playerLoginName"] ?? "", pwd = q["playerLoginPwd"] ?? "", v;
		var me = a.Find(f => f[1] == name);
		bool ok = me != null && me[2] == pwd;
		switch (path)
		{
			case "/ttbcdSIP.txt":
				return Url;
			case "/notice_mm.txt":
				return "欢迎来到本机测试服务器";
			case "/GetServerConfig.txt":
				return string.Join("\n", "127.0.0.1:5050", "1", "127.0.0.1:5050", "一区", Url, Url + "/update", "local", Url, Version, Force, "60", "60", "15|25|30");
			case "/Login.aspx":
				return !ok ? Fail : Reply("result", "1", "playerID", me[0], "playerLoginName", me[1], "playerLoginPwd", me[2], "playerName", me[3],
					"Email", "", "Tel", "", "isQuickReg", me[4], "goldenMoney", "0", "silverMoney", "0", "moneyEx1", "0", "moneyEx2", "0",
					"moneyEx3", "0", "score", "0", "killPoint", "0");
			case "/reg.aspx":
				if (me != null || name == "" || pwd == "") return Fail;
				a.Add(new[] { "" + (a.Count + 1), name, pwd, q["playerName"] ?? "", "0" });
				Save(a);
				return Reply("result", "1", "playerLoginName", name, "playerLoginPwd", pwd);
			case "/quickReg.aspx":
				int n = a.Count + 1;
				while (a.Exists(f => f[1] == "guest" + n)) n++;
				a.Add(me = new[] { "" + (a.Count + 1), "guest" + n, "" + Random.Shared.Next(100000, 1000000), "guest" + n, "1" });
				Save(a);
				return Reply("result", "1", "playerID", me[0], "playerLoginName", me[1], "playerLoginPwd", me[2], "playerName", me[3],
					"goldenMoney", "0", "silverMoney", "0");
			case "/modifyName.aspx":
				v = q["playerNewName"] ?? "";
				if (!ok || v == "" || a.Exists(f => f[3] == v && f != me)) return Fail;
				me[3] = v;
				Save(a);
				return Reply("result", "1", "playerName", v);
			case "/modifyPwd.aspx":
				v = q["playerNewPwd"] ?? "";
				if (!ok || v == "") return Fail;
				me[2] = v;
				Save(a);
				return Reply("result", "1", "playerLoginPwd", v);
			case "/getBillboard.aspx":
				return me == null ? Fail : Reply("result", "1", "billboard", string.Join("|", a.Select(f => f[3] + ",0,0")), "rank", "" + a.IndexOf(me));
		}
		return null;
	}
}
