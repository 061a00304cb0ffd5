/*
 * Builds a scene of GameObjects placed along z and steps it at a fixed 60 frames a second without
 * a physics engine. The constructor creates every object through Add, which records it for message
 * dispatch, then sends Awake to all before Start to any. Play moves the player by its velocity,
 * sends trigger messages to objects within 2 units of it, then sends Update to the active ones.
 */
using UnityEngine;

public class Track
{
    List<GameObject> objects = new();
    HashSet<GameObject> inside = new();
    public GameObject player, line;
    public Camera_Follow3 camera;
    public Animator animator;

    public Track(int bestScore)
    {
        // Stored before Start runs; in the tests, a Track built with 40 shows the line reading
        // BestScore:40 at z 40.
        PlayerPrefs.SetInt("最高分", bestScore);
        player = Add(0);
        player.tag = "Player";
        player.AddComponent<Collider>();
        player.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 15);
        var view = Add(-16);
        view.AddComponent<Camera>();
        camera = view.AddComponent<Camera_Follow3>();
        (camera.player, camera.View, camera.R_y, camera.P_Y, camera.P_Z, camera.speed) = (player.transform, 60, -3, 15, 16, 1);
        animator = Add(30).AddComponent<Animator>();
        var change = Add(30).AddComponent<Auto_Xi>();
        change.transform.parent = animator.transform;
        change.IsCameraChange = change.IsAnim = true;
        (change.Camera_R_x, change.Camera_R_y, change.Camera_P_Y, change.Camera_P_Z, change.FollowSpeed) = (2, 5, 8, 24, 3);
        var rush = Add(50).AddComponent<Auto_Xi>();
        (rush.IsRush, rush.RushSpeed, rush.Pos) = (true, 2, Add(60));
        Add(80).AddComponent<Auto_Xi>().IsReturn = true;
        line = Add(0);
        line.AddComponent<BestScoreLine>();
        Add(0).transform.parent = line.transform;
        Add(0).AddComponent<TextMesh>().transform.parent = line.transform;
        foreach (var message in new[] { "Awake", "Start" })
            foreach (var o in objects) o.SendMessage(message);
    }

    GameObject Add(float z)
    {
        var o = new GameObject();
        o.transform.position = new Vector3(0, 0, z);
        objects.Add(o);
        return o;
    }

    public void Play(int frames)
    {
        Time.deltaTime = 1 / 60f;
        var collider = player.GetComponent<Collider>();
        for (int frame = 0; frame < frames; frame++)
        {
            player.transform.position += player.GetComponent<Rigidbody>().velocity * Time.deltaTime;
            foreach (var o in objects.Where(o => o.activeSelf && o != player))
            {
                // Leaving the window removes the object from inside, so re-entering raises
                // OnTriggerEnter again. At 0.25 units a frame, an object at z 30 is entered at
                // frame 112, when z is 28.
                if (Math.Abs(o.transform.position.z - player.transform.position.z) > 2) { inside.Remove(o); continue; }
                if (inside.Add(o)) o.SendMessage("OnTriggerEnter", collider);
                o.SendMessage("OnTriggerStay", collider);
            }
            foreach (var o in objects.Where(o => o.activeSelf)) o.SendMessage("Update");
        }
    }

    static void Main(string[] args)
    {
        var track = new Track(args.Length > 0 ? int.Parse(args[0]) : 0);
        var line = track.line.transform;
        Console.WriteLine($"{line.GetChild(1).GetComponent<TextMesh>().text} at z {line.position.z}");
        for (int second = 1; second <= 10; second++)
        {
            track.Play(60);
            // Set after Play, so death first affects the frames of second 9.
            track.camera.IsPlayerDead = second >= 8;
            var view = track.camera.transform;
            Console.WriteLine($"{second}s player {track.player.transform.position} v {track.player.GetComponent<Rigidbody>().velocity} camera {view.position} {view.rotation} animator {track.animator.enabled} line {line.gameObject.activeSelf}");
        }
    }
}
