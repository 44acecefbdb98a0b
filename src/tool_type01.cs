/*
 * Three static formatters turn a duration in seconds into two-digit minutes, two-digit seconds and
 * a final part scaled to 0–59. They differ only in the separator: '.', a double quote, or ':'.
 */
using UnityEngine;

public class tool_type01 : MonoBehaviour
{
	void Start ()
	{
	}	
	void Update ()
	{	
	}
	public static string GameTime_from_float_to_string(float gameDuration) {
		string str_minutes;
		string str_seconds;
		int minutes = 0;
		int seconds = 0 ;
		int show_Whole = (int)gameDuration;
		// Fraction of a second as whole hundredths, truncated: 75.5 gives 7550 - 7500 = 50.
		int show_Part = (int)(gameDuration * 100) - show_Whole * 100;
		// Scaling by 0.6 maps hundredths 0–99 onto 0–59, so 50 becomes 30.
		show_Part = (int)(show_Part * 0.6f);
		// 75 whole seconds are 1 minute and 15 seconds, so 75.5 prints as 01.15.30.
		minutes = show_Whole / 60;
		seconds = show_Whole - minutes * 60;
		// Each part is padded to two digits; minutes of 100 or more print with three or more
		// digits.
		if (minutes < 10) {
			str_minutes = "0" + minutes;
		}else{
			str_minutes =  string.Empty + minutes;
		}
		if (seconds < 10) {
			str_seconds = "0" + seconds;
		}else{
			str_seconds =  string.Empty + seconds;
		}
		if (show_Part < 10) {
			return str_minutes + "." + str_seconds + ".0" + show_Part;
		} else {
			return str_minutes + "." + str_seconds + "." + show_Part;
		}
	}
	/// <summary>
	/// Same steps with a double-quote separator: 75.5 gives 01"15"30.
	/// </summary>
	public static string GameTime_from_float_to_string_03(float gameDuration) {
		string str_minutes;
		string str_seconds;
		int minutes = 0;
		int seconds = 0 ;
		int show_Whole = (int)gameDuration;
		int show_Part = (int)(gameDuration * 100) - show_Whole * 100;
		show_Part = (int)(show_Part * 0.6f);
		minutes = show_Whole / 60;
		seconds = show_Whole - minutes * 60;
		if (minutes < 10) {
			str_minutes = "0" + minutes;
		}else{
			str_minutes =  string.Empty + minutes;
		}
		if (seconds < 10) {
			str_seconds = "0" + seconds;
		}else{
			str_seconds =  string.Empty + seconds;
		}
		if (show_Part < 10) {
			return str_minutes + "\"" + str_seconds + "\"0" + show_Part;
		} else {
			return str_minutes + "\"" + str_seconds + "\"" + show_Part;
		}
	}
	/// <summary>
	/// Same steps with colons: 75.5 gives 01:15:30.
	/// </summary>
	public static string GameTime_from_float_to_string_02(float gameDuration) {
		string str_minutes;
		string str_seconds;
		int minutes = 0;
		int seconds = 0 ;
		int show_Whole = (int)gameDuration;
		int show_Part = (int)(gameDuration * 100) - show_Whole * 100;
		show_Part = (int)(show_Part * 0.6f);
		minutes = show_Whole / 60;
		seconds = show_Whole - minutes * 60;
		if (minutes < 10) {
			str_minutes = "0" + minutes;
		}else{
			str_minutes =  string.Empty + minutes;
		}
		if (seconds < 10) {
			str_seconds = "0" + seconds;
		}else{
			str_seconds =  string.Empty + seconds;
		}
		if (show_Part < 10) {
			return str_minutes + ":" + str_seconds + ":0" + show_Part;
		} else {
			return str_minutes + ":" + str_seconds + ":" + show_Part;
		}
	}
}
