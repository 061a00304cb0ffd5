/*
 * A perspective camera that eases toward the player every frame. Other scripts retarget it through
 * the static Instance by changing its offsets, angles and speed.
 */
using UnityEngine;

public class Camera_Follow3 : MonoBehaviour {
    public static Camera_Follow3 Instance;

    public Transform player;
    public float View;
    public float speed;
    public float P_Z;
    public float P_Y;
    public float R_x;
    public float R_y;

    public bool IsCanChange = true;
    public int wave_;
    public bool IsSpeed;
    public bool IsPlayerDead;

    void Awake()
    {
        // This is set in Awake so it is ready before other scripts use it in Start or in triggers.
        Instance = this;
    }

    void Start()
    {
        GetComponent<Camera>().orthographic = false;
        GetComponent<Camera>().fieldOfView = View;

    }

    void Update()
    {
        if (!IsPlayerDead)
        {
            // X stays at 0. The lerp fraction is speed times deltaTime, so speed 1 at 60 fps
            // closes about 1.7% of the gap each frame.
            transform.position = Vector3.Lerp(transform.position, new Vector3(0.0f, player.transform.position.y + P_Y, player.transform.position.z - P_Z), speed * Time.deltaTime);
            // The camera aims at (R_x, R_y, player z), not at the player itself.
            Quaternion targetRotation = Quaternion.LookRotation(new Vector3(R_x, R_y, player.transform.position.z) - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);
        }
        else 
        {
            // After death, rotation is frozen and the camera pulls back to a fixed offset at
            // three-quarters speed.
            transform.position = Vector3.Lerp(transform.position, new Vector3(0.0f, player.transform.position.y + 21, player.transform.position.z - 51.5f), (speed * 0.75f) * Time.deltaTime);
        }
    }
}
