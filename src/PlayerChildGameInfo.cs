/// <summary>
/// Plain holder of integer money, score and kill point counters.
/// </summary>
public class PlayerChildGameInfo
{
	public int goldenMoney;
	public int silverMoney;
	public int moneyEx1;
	public int moneyEx2;
	public int moneyEx3;
	public int score;
	public int killPoint;
}
