/*
 * Plays a left or right switcher animation and records the new state; passing true turns the
 * switch off and false turns it on.
 */
using UnityEngine;

public class Switch : MonoBehaviour
{
    public bool isSwitchedOn;


    public void AnimateSwitch(bool flag) {
        if (flag)
        {
            GetComponent<Animation>().Play("SwitcherLeft");
            isSwitchedOn = false;
        }
        else
        {
            GetComponent<Animation>().Play("SwitcherRight");
            isSwitchedOn = true;
        }
    }

}
