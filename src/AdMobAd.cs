/*
 * Declares a component with only an empty public constructor and no behaviour of its own.
 */
using UnityEngine;

public class AdMobAd : MonoBehaviour
{
    public AdMobAd()
    {

    }
}
