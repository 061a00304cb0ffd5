/*
 * A trigger zone that, on every physics step a collider tagged Player stays inside it, applies
 * whichever effects are switched on: pulling the player toward Pos, pushing custom angles and
 * offsets into the shared camera, enabling the parent's Animator, and restoring default camera
 * values. The steps run in order, so if IsCameraChange and IsReturn are both set, the default
 * values win.
 */
using UnityEngine;

public class Auto_Xi : MonoBehaviour
{
    public GameObject Pos;

    public float Camera_R_x;
    public float Camera_R_y;
    public float Camera_P_Z;
    public float Camera_P_Y;
    public float RushSpeed;
    public float FollowSpeed;

    //bool
    public bool IsRush;
    public bool IsCameraChange;
    public bool IsAnim;
    public bool IsReturn;

    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
            //衝刺
            if (IsRush) 
            {
                // This replaces the velocity each step, scaled by distance: with RushSpeed 2 and
                // Pos 5 units away the player moves at 10 units per second, slowing as it closes
                // in.
                col.GetComponent<Rigidbody>().velocity = RushSpeed * (Pos.transform.position - col.transform.position);
            }

            //相機轉換
            if (IsCameraChange && Camera_Follow3.Instance.IsCanChange)
            {
                Camera_Follow3.Instance.R_x = Camera_R_x;
                Camera_Follow3.Instance.R_y = Camera_R_y;
                Camera_Follow3.Instance.P_Y = Camera_P_Y;
                Camera_Follow3.Instance.P_Z = Camera_P_Z;
                Camera_Follow3.Instance.speed = FollowSpeed;
            }

            //動畫轉換
            if (IsAnim) 
            {
                // This needs a parent with an Animator, and it only ever enables it.
                transform.parent.GetComponent<Animator>().enabled = true;
            }

            //相機轉回
            if (IsReturn) 
            {
                // Unlike the camera change above, this reset ignores IsCanChange.
                Camera_Follow3.Instance.R_x = 0;
                Camera_Follow3.Instance.R_y = -3;
                Camera_Follow3.Instance.P_Y = 15;
                Camera_Follow3.Instance.P_Z = 16;
                Camera_Follow3.Instance.speed = 1;                
            }

        }
    }
}
