/*
 * Loads forbidden keys from a Resources text asset into a static array that the static checks
 * share, so Start must run before they are called; submitted names are masked and passed on.
 */
using UnityEngine;

public class CheckInput : MonoBehaviour {

	public static string[] forbidenKeys;
	
	public UIInput inputField;
	
	private totalALL_net totalAll;
	private string text_content;
	
	void Start () {
		//*********讀取外部文檔到array [begin]**********
		TextAsset _res = (TextAsset)Resources.Load("forbidenKey", typeof(TextAsset));
		// Splitting on '\r' leaves a leading '\n' on later entries of a CRLF file, hence the Trim
		// at each use.
		forbidenKeys = _res.text.Trim().Split('\r');
		totalAll = gameObject.GetComponent<totalALL_net>();
		//*********讀取外部文檔到array [end]**********
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnSubmitInputName() {
		text_content = forbidenWordTest(inputField.text);
		totalAll.after_check_inputName_02( text_content );
	}
	
	/// <summary>
	/// Each occurrence of every forbidden key becomes a single "*".
	/// </summary>
	public static string forbidenWordTest(string msg) {
		for (int i=0; i<forbidenKeys.Length; i++) {
			if (msg.Contains (forbidenKeys [i].Trim ())) {
				print ( "find forbiden Word" );
				// Keys apply in file order; with key "bad", "badword" becomes "*word".
				msg = msg.Replace (forbidenKeys [i].Trim (), "*");
			}
		}
		return msg;
	}

	public static bool isHaveForbidenWord(string msg) {
		for (int i=0; i<forbidenKeys.Length; i++) {
			if (msg.Contains (forbidenKeys [i].Trim ())) {
				print ( "have forbiden Word" );
				return true;
			}
		}
		return false;
	}
}
