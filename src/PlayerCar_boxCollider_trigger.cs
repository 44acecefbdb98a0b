/*
 * Counts the player's collisions with AI cars once the tutorial is finished, saving the count per
 * login name in PlayerPrefs. Two achievements unlock from that one shared counter on totalALL_net:
 * the second block only reads it.
 */
using UnityEngine;
public class PlayerCar_boxCollider_trigger : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{

	}

    void OnCollisionEnter(Collision collision)
    {
        // Collisions before the tutorial is finished count toward nothing.
        if (totalALL_net.has_finish_tutorial == 0)
        {
            return;
        }

        //小强达人
        if (totalALL_net.xiaoqiang == 0)
        {
            // Only the root object's tag is checked, so hitting any child collider of an AI car
            // counts.
            if (collision.transform.root.tag == "AI_car1"
                || collision.transform.root.tag == "AI_car2"
                || collision.transform.root.tag == "AI_car3"
                || collision.transform.root.tag == "AI_car4"
                || collision.transform.root.tag == "AI_car5")
            {
                totalALL_net.xiaoqiang_count++;
                PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_xiaoqiang_count", totalALL_net.xiaoqiang_count);

                // With 499 earlier hits, this hit makes 500, shows achievement 18 and sets the
                // flag so counting stops.
                if (totalALL_net.xiaoqiang_count >= 500)
                {
                    total_second.instance.handle_total__show_achieve_Sign(18);
                    totalALL_net.xiaoqiang = 1;
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_xiaoqiang", 1);
                }
                PlayerPrefs.Save();
            }
        }

        //车王争霸
        if (totalALL_net.man_of_man == 0)
        {
            if (collision.transform.root.tag == "AI_car1"
               || collision.transform.root.tag == "AI_car2"
               || collision.transform.root.tag == "AI_car3"
               || collision.transform.root.tag == "AI_car4"
               || collision.transform.root.tag == "AI_car5")
            {
                // Reads the counter incremented above in the same call, so the fifth AI-car hit
                // unlocks achievement 3.
                if (totalALL_net.xiaoqiang_count >= 5 ) 
                {
                    total_second.instance.handle_total__show_achieve_Sign(3);
                    totalALL_net.man_of_man = 1;
                    PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_man_of_man", 1);
                }
                PlayerPrefs.Save();
            }
        }

    }
}
