/*
 * Records in a static field whichever enabled camera most recently began rendering.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour
{
    public static Camera current;
    Camera cam;

    void Start()
    {
        cam = GetComponent<Camera>();
    }

    void OnPreRender()
    {
        if (cam && cam.enabled) current = cam;
    }
}
