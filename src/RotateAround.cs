/*
 * Orbits this object around objectToRotateAround's position on the world vertical axis at 20
 * degrees per second, independent of frame rate.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
 {

    //Define in the editor
    public Transform objectToRotateAround;

    //Use this for initialization
    void Start ()
     {
               
     }
         

    //Perform rotation
    void Update ()
     {      
          //Rotate Camera and Set it Upwards    
          transform.RotateAround(objectToRotateAround.position, Vector3.up, 20 * Time.deltaTime);  
     }
}
