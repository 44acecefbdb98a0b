/// <summary>
/// Plain holder for an account's ID, login, name and contact fields.
/// </summary>
public class PlayerBasicInfo
{
	public string playerID;
	public string playerLoginName;
	public string playerLoginPwd;
	public string playerName;
	public string Email;
	public string Tel;
	public bool isQuickReg;
}
