using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The leaderboard, on the UI root tagged ALL_game_SOUND. Records are kept in PlayerPrefs on this
/// device, one list a board (the track within its block of ten), each name with its best time,
/// best first. getBillboard_Record fills the Current_* lists that the ranking labels show.
/// </summary>
public class Billboard : MonoBehaviour {

	public const int Rank_num = 10;		// entries a board shows
	public static string[] Current_playerName = empty_list();
	public static string[] Current_time = empty_list();
	public static string[] Current_car_id = empty_list();
	public static int Notice_Length;		// characters of the scrolling notice

	static string[] empty_list () {
		string[] _list = new string[Rank_num];
		for (int i = 0; i < Rank_num; i++) {
			_list[i] = string.Empty;
		}
		return _list;
	}

	// "name|time|car" records of a board, best first.
	static List<string> read_records (string _board) {
		string _saved = PlayerPrefs.GetString("Billboard_record_" + _board, string.Empty);
		return new List<string>(_saved == string.Empty ? new string[0] : _saved.Split('\n'));
	}

	// _record is "name|time|board|car" (finish_trigger). Times are "mm:ss:xx", so they sort as text.
	public void post_your_Record (string _record) {
		string[] _part = _record.Split('|');
		List<string> _records = read_records(_part[2]);
		foreach (string _old in _records.ToArray()) {
			string[] _old_part = _old.Split('|');
			if (_old_part[0] == _part[0]) {
				if (string.CompareOrdinal(_old_part[1], _part[1]) <= 0) {
					return;
				}
				_records.Remove(_old);
			}
		}
		_records.Add(_part[0] + "|" + _part[1] + "|" + _part[3]);
		_records.Sort((a, b) => string.CompareOrdinal(a.Split('|')[1], b.Split('|')[1]));
		PlayerPrefs.SetString("Billboard_record_" + _part[2], string.Join("\n", _records.ToArray()));
		PlayerPrefs.Save();
		find_your_rank(int.Parse(_part[2]));
	}

	// The player's place on each board, as the rank labels show it (totalALL_net.currentRank_for_each_stage).
	void Start () {
		for (int i = 0; i < totalALL_net.currentRank_for_each_stage.Length; i++) {
			find_your_rank(i);
		}
	}

	static void find_your_rank (int _board) {
		List<string> _records = read_records("" + _board);
		totalALL_net.currentRank_for_each_stage[_board] = "ZanWu";
		for (int i = 0; i < _records.Count; i++) {
			if (_records[i].Split('|')[0] == totalALL_net.player_name) {
				totalALL_net.currentRank_for_each_stage[_board] = "" + (i + 1);
			}
		}
	}

	public void getBillboard_Record (int _board) {
		List<string> _records = read_records("" + _board);
		for (int i = 0; i < Rank_num; i++) {
			string[] _part = i < _records.Count ? _records[i].Split('|') : new string[] { "", "", "" };
			Current_playerName[i] = _part[0];
			Current_time[i] = _part[1];
			Current_car_id[i] = _part[2];
		}
	}
}
