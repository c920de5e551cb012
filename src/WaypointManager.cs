/*
 * Returns the waypoint after a given one in the editor-filled array, wrapping back to the first.
 */
using UnityEngine;

public class WaypointManager : MonoBehaviour {

    public GameObject[] waypoints;

    public GameObject NextWaypoint(GameObject current)
    {
        if (waypoints.Length < 1)
        {
            print("ERROR - no waypoints have been added to array!");
        }
        int next = 0;

        // This stays -1 if current is not in the array. If current appears more than once, the
        // last match wins.
        int temporaryCurrent = -1;

        for(int i=0; i<waypoints.Length; i++)
        {
            if(current == waypoints[i])
            {
                temporaryCurrent = i;
            }

        }

        int last = waypoints.Length - 1;

        // Example: with 4 waypoints, index 1 returns index 2, while index 3 (the last) or no match
        // returns index 0.
        if (temporaryCurrent > -1 && temporaryCurrent < last)
        {

            next = temporaryCurrent + 1;
        }

        return waypoints[next];
    }
}
