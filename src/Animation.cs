/*
 * Starts or stops the "Animisim" clip on this object's built-in Unity Animation component.
 */
using UnityEngine;

public class Animation : MonoBehaviour
{
    public void Animationstoping()
    {
        GetComponent<UnityEngine.Animation>().Stop("Animisim");
    }

    public void Animationplaying()
    {
        GetComponent<UnityEngine.Animation>().Play("Animisim");
    }
}
