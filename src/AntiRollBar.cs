/*
 * Applies an anti-roll force to the rigidbody from one pair of wheels. Each physics step it
 * measures how far each grounded wheel's suspension is extended. It then pushes the two wheel
 * positions in opposite directions, in proportion to the difference times AntiRoll. On a player
 * car, Start first overrides AntiRoll using the static car index chooseCar03.current_showCar.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour {

    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public bool is_player_Car;      //当该脚本被挂在玩家操控的赛车上的时候：----》》》动态设置AntiRoll的值
    
    public  float AntiRoll = 5000.0f;

    void Start()
    {
        ctrl_Player_AntiRoll_value(); 
    }

    /// <summary>
    /// Description : 控制玩家AntiRoll的值
    /// Content：检测：AntiRoll = ? -----》》》AntiRoll值的大小影响赛车的翻滚
    /// </summary>
    private  void ctrl_Player_AntiRoll_value()
    {
        if (!is_player_Car)
        {
            return;
        }


        // Indexes 1 to 10 all set AntiRoll to about 199000; any other index keeps the current
        // value.
        switch (chooseCar03.current_showCar)
        { 
            case 1:
            case 2:
            case 3:
                AntiRoll = 0.199f * 1000000;
             
                break;
            
            case 4:
            case 5:
            case 6:
            case 7:
                AntiRoll = 0.199f * 1000000;
                break;

            case 8:
            case 9:
            case 10:
                AntiRoll = 0.199f * 1000000;
                break;

            default:
                 
                break;
            
        }

   

    }


    void FixedUpdate()
    {
        WheelHit hit;
        // 1.0 is the fully extended reading, so a wheel off the ground counts as fully extended.
        float travelL = 1.0f;
        float travelR = 1.0f;

        //---------------------------------

       
        bool groundedL = WheelL.GetGroundHit(out hit);
        // Extension fraction is the distance from the wheel centre down to the contact point,
        // minus the radius, over suspensionDistance; 0 is fully compressed and 1 is fully
        // extended.
        if (groundedL)
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
        bool groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR)
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
        // Example: travelL 0.6, travelR 0.4 and AntiRoll 199000 give 39800, which pushes the more
        // extended left side down and the right side up.
        float antiRollForce = (travelL - travelR) * AntiRoll;
        if (groundedL)
            rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce,
                   WheelL.transform.position);
        if (groundedR)
            rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce,
                   WheelR.transform.position);
    }
}
