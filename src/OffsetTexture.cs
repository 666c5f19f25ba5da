/*
 * Scrolls the renderer's main texture each frame by speed texture units per second; with (5, 0),
 * half a second moves the offset 2.5 along x.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class OffsetTexture : MonoBehaviour
{
    private Vector2 offset;
    public  Vector2 speed = new Vector2 (5.0f, 0.0f);

    void Start ()
    {
    }

    void Update ()
    {
        offset += Time.deltaTime * speed;
        renderer.material.SetTextureOffset ("_MainTex", offset);
    }
}
