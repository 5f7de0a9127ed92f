/*
 * Extension methods that change only the alpha of a renderer's material colour or a sprite
 * renderer's colour, keeping red, green and blue.
 */
using UnityEngine;


public static class RendererExtensions
{
    public static void SetMaterialAlpha(this Renderer renderer, float newAlpha)
    {
        Color color = renderer.material.color;
        renderer.material.color = new Color(color.r, color.g, color.b, newAlpha);
    }


    public static void SetSpriteAlpha(this SpriteRenderer renderer, float newAlpha)
    {
        Color color = renderer.color;
        renderer.color = new Color(color.r, color.g, color.b, newAlpha);
    }
}
