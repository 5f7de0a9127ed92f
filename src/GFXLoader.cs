/*
 * Spins the object one full turn about its local Y axis over one second, then deactivates it.
 */
using DG.Tweening;
using UnityEngine;

public class GFXLoader : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        transform.DOLocalRotate(new Vector3(0, 360, 0), 1.0f, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).OnComplete(delegate
        {
            // Unity's null check skips deactivation if the object was destroyed mid-spin.
            if (this) gameObject.SetActive(false);
        });
    }
}
