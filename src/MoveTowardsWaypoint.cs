/*
 * Steers its object along a route: Awake takes the first target from a WaypointManager on the same
 * object, FixedUpdate turns toward that target and moves forward, and Update hands this component
 * to MasterPiece.ReachAWaypoint.
 */
using UnityEngine;


public class MoveTowardsWaypoint : MonoBehaviour
{
    public const float ARRIVE_DISTANCE = 100f;
    public GameObject targetGO;
    public WaypointManager waypointManager;
    public float speed = 5;

    void Awake()
    {
        waypointManager = GetComponent<WaypointManager>();
        targetGO = waypointManager.NextWaypoint(null);
    }

    void Update()
    {
         StartCoroutine(MasterPiece.ReachAWaypoint(this));
    }

    void FixedUpdate()
    {
        Vector3 targetLoc = targetGO.transform.position;

        Vector3 direction = (targetLoc - transform.position);
        direction.Normalize();
        Quaternion rotation = Quaternion.LookRotation(direction);
        // Each step covers a fraction Time.deltaTime * 2 of the remaining turn, so at a 0.02 s
        // physics step it turns 4% of the way.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2);

        // Translate uses local space, so the object moves along its current facing.
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
    }
}
