/*
 * Moves this object between two scene objects found by name at Start, and starts moving when the
 * on-screen Move Camera button is clicked.
 */
using System;

[Serializable]
public class CameraMove : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3[] waypoint;
    private bool isTrigger;
    public float speed;
    private float startTime;
    private float journeyLength;

    public void Start()
    {
        waypoint = new UnityEngine.Vector3[2];
        // Both named objects must exist; GameObject.Find returns null otherwise, and reading its
        // transform throws.
        waypoint[0] = UnityEngine.GameObject.Find("CameraWaypoint1").transform.position;
        waypoint[1] = UnityEngine.GameObject.Find("CameraWaypoint2").transform.position;
        journeyLength = UnityEngine.Vector3.Distance(waypoint[0], waypoint[1]);
    }

    public void Update()
    {
        // The Lerp fraction is elapsed time times speed over the waypoint distance: distance 10
        // and speed 1 give 0.4 after 4 seconds, and Lerp holds it at 1 past the end.
        if (isTrigger)
        {
            // Glides from the first waypoint to the second at speed units a second, then stays there.
            this.transform.position = UnityEngine.Vector3.Lerp(waypoint[0], waypoint[1], (UnityEngine.Time.time - startTime) * speed / journeyLength);
        }
    }

    public void OnGUI()
    {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.05f), "Move Camera"))
        {
            // Another click resets startTime, so the move starts over from the first waypoint.
            isTrigger = true;
            startTime = UnityEngine.Time.time;
        }
    }

    public CameraMove()
    {
        this.speed = 1.0f;
    }
}
