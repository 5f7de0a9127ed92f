using UnityEngine;


public static class RendererExtensions
{
    public static void SetMaterialAlpha(this Renderer renderer, float newAlpha)
    {
    }


    public static void SetSpriteAlpha(this SpriteRenderer renderer, float newAlpha)
    {
    }
}
