/*
 * Gives a car a display name picked at random from one of five fixed tables of 25 names, and
 * writes it into the TextMesh on carName_3d_text. Start fills the tables before picking, because
 * the pick methods read array slots that hold null until then. The name_type field (1–5) selects
 * the table. decide_car_Name___total takes the table number as an argument and looks up the
 * TextMesh itself, while decide_car_Name_02 writes through the TextMesh cached by Start.
 * trigger_spider_net reads car_Name directly to show which car a web caught.
 */
using UnityEngine;

public class handle_AI_car_name : MonoBehaviour {

	/// <summary>
	/// Only stored by decide___player_type; nothing in this class branches on it.
	/// </summary>
	public int player_type;
	public GameObject carName_3d_text;

	private TextMesh textMesh;
	/// <summary>
	/// Holds the latest pick. A table number outside 1–5 matches no case, so the previous name is
	/// kept.
	/// </summary>
	public string car_Name;

	/// <summary>
	/// Ranges over 0–24, because Random.Range with int bounds excludes the upper bound.
	/// </summary>
	private int get_random;
	public int name_type=1;
	/// <summary>
	/// Each table has exactly 25 slots to match the random range. Enlarging a table without
	/// widening Random.Range(0, 25) leaves the extra names unreachable.
	/// </summary>
	private string[] name_of_car_01=new string[25];
	private string[] name_of_car_02=new string[25];
	private string[] name_of_car_03=new string[25];
	private string[] name_of_car_04=new string[25];
	private string[] name_of_car_05=new string[25];

	// Use this for initialization
	void Start () {
		// Must come before the pick: with the tables unfilled, every slot read would be null.
		assign_carNames_for_carName();
		decide_car_Name();

		// decide_car_Name does not touch the TextMesh, so the first name is displayed here.
		textMesh = carName_3d_text.GetComponent<TextMesh> ();
		textMesh.text = car_Name;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void decide___player_type(int player___type){
		player_type = player___type;
	}
	/// <summary>
	/// The parameter hides the name_type field, which stays unchanged. A later decide_car_Name or
	/// decide_car_Name_02 call therefore uses the field's table again.
	/// </summary>
	public void decide_car_Name___total(int name_type){
		// 随机取 0-24
		get_random = Random.Range (0, 25);
		switch (name_type) {
		case 1:
			car_Name = name_of_car_01 [get_random];
			break;
		case 2:
			car_Name = name_of_car_02 [get_random];
			break;
		case 3:
			car_Name = name_of_car_03 [get_random];
			break;
		case 4:
			car_Name = name_of_car_04 [get_random];
			break;
		case 5:
			car_Name = name_of_car_05 [get_random];
			break;
		}
		// Looks the TextMesh up on every call instead of using the copy cached by Start.
		textMesh = carName_3d_text.GetComponent<TextMesh> ();
		textMesh.text = car_Name;
	}
	/// <summary>
	/// Only sets car_Name; the caller must display it.
	/// </summary>
	public void decide_car_Name(){
		// 随机取 0-24
		get_random = Random.Range (0, 25);
		switch (name_type) {
		case 1:
			car_Name = name_of_car_01 [get_random];
			break;
		case 2:
			car_Name = name_of_car_02 [get_random];
			break;
		case 3:
			car_Name = name_of_car_03 [get_random];
			break;
		case 4:
			car_Name = name_of_car_04 [get_random];
			break;
		case 5:
			car_Name = name_of_car_05 [get_random];
			break;
		}
	}
	/// <summary>
	/// Writes through the textMesh cached in Start, so it must only be called after Start has run.
	/// </summary>
	public void decide_car_Name_02(){
		// 随机取 0-24
		get_random = Random.Range (0, 25);
		switch (name_type) {
		case 1:
			car_Name = name_of_car_01 [get_random];
			break;
		case 2:
			car_Name = name_of_car_02 [get_random];
			break;
		case 3:
			car_Name = name_of_car_03 [get_random];
			break;
		case 4:
			car_Name = name_of_car_04 [get_random];
			break;
		case 5:
			car_Name = name_of_car_05 [get_random];
			break;
		}
		// 在此时赋值
		textMesh.text = car_Name;
	}
	// 第一部分: 25个名字赋值操作
	private void assign_carNames_for_carName(){
		// Table 1. Tables 2 to 5 below each fill their own slots 0–24 in the same order.
		name_of_car_01[0]="Tiger";
		name_of_car_01[1]="Panda";
		name_of_car_01[2]="Fish";
		name_of_car_01[3]="Totto";
		name_of_car_01[4]="Faney";
		name_of_car_01[5]="Mike";
		name_of_car_01[6]="James";
		name_of_car_01[7]="Tommie";
		name_of_car_01[8]="Kelly";
		name_of_car_01[9]="Perry";
		name_of_car_01[10]="项东强";
		name_of_car_01[11]="东方不败";
		name_of_car_01[12]="王振东";
		name_of_car_01[13]="袁乐乐";
		name_of_car_01[14]="胡必胜";
		name_of_car_01[15]="万英";
		name_of_car_01[16]="乐天";
		name_of_car_01[17]="斗斗豹";
		name_of_car_01[18]="钱小光";
		name_of_car_01[19]="虎仁";
		name_of_car_01[20]="Nicki";
		name_of_car_01[21]="Baby";
		name_of_car_01[22]="胡睿";
		name_of_car_01[23]="小小鼠";
		name_of_car_01[24]="陈光";
		name_of_car_02[0]="Lemon";
		name_of_car_02[1]="Nelly";
		name_of_car_02[2]="Better";
		name_of_car_02[3]="DoDo";
		name_of_car_02[4]="Baytte";
		name_of_car_02[5]="John";
		name_of_car_02[6]="Maria";
		name_of_car_02[7]="Jacky";
		name_of_car_02[8]="Duff";
		name_of_car_02[9]="Robine";
		name_of_car_02[10]="何小珂";
		name_of_car_02[11]="邓佳佳";
		name_of_car_02[12]="卢薛三";
		name_of_car_02[13]="王宗业";
		name_of_car_02[14]="谢有才";
		name_of_car_02[15]="万晓华";
		name_of_car_02[16]="徐天白";
		name_of_car_02[17]="灰灰";
		name_of_car_02[18]="徐大勇";
		name_of_car_02[19]="李申申";
		name_of_car_02[20]="Becken";
		name_of_car_02[21]="Tooney";
		name_of_car_02[22]="黎光";
		name_of_car_02[23]="天天";
		name_of_car_02[24]="云小鱼";
		name_of_car_03[0]="Luke";
		name_of_car_03[1]="Harry";
		name_of_car_03[2]="Candy";
		name_of_car_03[3]="Alex";
		name_of_car_03[4]="Kelley";
		name_of_car_03[5]="Steve";
		name_of_car_03[6]="Jessic";
		name_of_car_03[7]="Totti";
		name_of_car_03[8]="Mattine";
		name_of_car_03[9]="Doffie";
		name_of_car_03[10]="齐小凤";
		name_of_car_03[11]="熊邵龙";
		name_of_car_03[12]="田宇";
		name_of_car_03[13]="胡琴琴";
		name_of_car_03[14]="张宇静";
		name_of_car_03[15]="老实人";
		name_of_car_03[16]="爆爆虎";
		name_of_car_03[17]="孤独剑";
		name_of_car_03[18]="杨宝云";
		name_of_car_03[19]="陆凤仪";
		name_of_car_03[20]="Sarah";
		name_of_car_03[21]="Jessie";
		name_of_car_03[22]="宗云";
		name_of_car_03[23]="大大树";
		name_of_car_03[24]="张小豪";
		name_of_car_04[0]="Terry";
		name_of_car_04[1]="Beauty";
		name_of_car_04[2]="RonRon";
		name_of_car_04[3]="Fly21";
		name_of_car_04[4]="Tree3";
		name_of_car_04[5]="Simple";
		name_of_car_04[6]="David";
		name_of_car_04[7]="Brown";
		name_of_car_04[8]="Minana";
		name_of_car_04[9]="Miley";
		name_of_car_04[10]="溜溜球";
		name_of_car_04[11]="李成荣";
		name_of_car_04[12]="鲁鲁象";
		name_of_car_04[13]="王荣发";
		name_of_car_04[14]="徐国栋";
		name_of_car_04[15]="欧宇文";
		name_of_car_04[16]="张浩";
		name_of_car_04[17]="谢云云";
		name_of_car_04[18]="殷小凤";
		name_of_car_04[19]="胡大卫";
		name_of_car_04[20]="Daylor";
		name_of_car_04[21]="Milia";
		name_of_car_04[22]="张小龙";
		name_of_car_04[23]="柯秋泉";
		name_of_car_04[24]="万少军";
		name_of_car_05[0]="Eric";
		name_of_car_05[1]="FeiFei";
		name_of_car_05[2]="Raul";
		name_of_car_05[3]="Owen";
		name_of_car_05[4]="TBall";
		name_of_car_05[5]="Frank";
		name_of_car_05[6]="Kenny";
		name_of_car_05[7]="Pink";
		name_of_car_05[8]="Cobbie";
		name_of_car_05[9]="Lorme";
		name_of_car_05[10]="轩紫玉";
		name_of_car_05[11]="程虎";
		name_of_car_05[12]="李国祥";
		name_of_car_05[13]="董佳佳";
		name_of_car_05[14]="董必武";
		name_of_car_05[15]="德羽兄";
		name_of_car_05[16]="徐清珂";
		name_of_car_05[17]="李小云";
		name_of_car_05[18]="发哥";
		name_of_car_05[19]="张珂强";
		name_of_car_05[20]="Patti";
		name_of_car_05[21]="Peter";
		name_of_car_05[22]="李福辉";
		name_of_car_05[23]="文杰";
		name_of_car_05[24]="徐康";
	}
}
