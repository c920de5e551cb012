/*
 * Knocks the player down the first time a wolf touches it. A CharacterController hit tips the
 * transform 90° about X. A rigidbody collision instead sets the touching wolf's state to Jumping.
 * Both paths clear the same flag, so only the first contact acts, and Update tips the player once
 * if it still stands; a knocked-down player stays down.
 */
using UnityEngine;

public class HitPlayer : MonoBehaviour
{
    /// <summary>
    /// Starts true and is never set back to true here, so each knock-down path runs at most once.
    /// </summary>
    private bool notDown = true;

    private void Start()
    {
    }

    private void Update()
    {
        if (!notDown && transform.up.y > 0.5f)
        {
            transform.Rotate(90f, 0f, 0f);
        }
    }

    private void FixedUpdate()
    {
    }

    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Matching on the name prefix also catches copies such as "STANDARD_WOLF(Clone)".
        if (hit.gameObject.name.StartsWith("STANDARD_WOLF") && notDown)
        {
            Debug.Log("Getting player down");
            transform.Rotate(90f, 0f, 0f);
            notDown = false;
        }
    }

    private void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.name.StartsWith("STANDARD_WOLF"))
        {
            Debug.Log("Player OnCollisionEnter on " + transform.gameObject.name);
            if (notDown)
            {
                Debug.Log("Getting player down collisionEnter");
                // The wolf object must carry a BELNOZOWolfState component for this assignment to work.
                BELNOZOWolfState wolfState = hit.gameObject.transform.GetComponent<BELNOZOWolfState>();
                wolfState.state = BELNOZOWolfState.wolfstateenum.Jumping;
                notDown = false;
            }
        }
    }
}
