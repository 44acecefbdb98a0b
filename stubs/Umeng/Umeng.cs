// Stand-in for the Umeng analytics SDK: each call prints one line and nothing is sent.
using System;

namespace Umeng
{
	public static class Analytics
	{
		public static string AppKey = "app key";
		public static string ChannelId = "channel";
		static void Report (string call) { Console.WriteLine ("[umeng] " + call); }
		public static void onResume (string appKey, string channelId) { Report ("onResume(" + appKey + ", " + channelId + ")"); }
		public static void onPause () { Report ("onPause()"); }
		public static void onKillProcess () { Report ("onKillProcess()"); }
		public static void StartWithAppKeyAndChannelId (string appKey, string channelId) { Report ("StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")"); }
		public static void SetLogEnabled (bool on) { Report ("SetLogEnabled(" + on + ")"); }
	}

	public static class GA
	{
		public static void StartLevel (string level) { Console.WriteLine ("[umeng] GA.StartLevel(" + level + ")"); }
		public static void FinishLevel (string level) { Console.WriteLine ("[umeng] GA.FinishLevel(" + level + ")"); }
	}
}
