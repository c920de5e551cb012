// Stand-in for the shooting kit's AS_ classes: AS_BulletHiter (what a bullet hit does to an object),
// AS_Bullet (the shot) and AS_ActionCamera (the camera presets that the F key steps through).
using UnityEngine;

public class AS_Bullet : MonoBehaviour { }

public class AS_BulletHiter : MonoBehaviour
{
    // Far enough that a practice target sees its bottle knocked away.
    const float KnockBack = 10f;

    // Knocks the hit object back along the shot.
    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        transform.position -= hit.normal * KnockBack;
    }

    public void AddAudio(Vector3 point)
    {
        if (audio && audio.clip) audio.PlayOneShot(audio.clip);
    }
}

public class AS_ActionCamera : MonoBehaviour
{
    public int PresetIndex;
    public GameObject[] ActionPresets = new GameObject[0];
}
