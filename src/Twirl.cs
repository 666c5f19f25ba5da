/*
 * Spins the object every frame about vectorTwirl at speed degrees per second, reversed when
 * inverse is set.
 */
using UnityEngine;

public class Twirl : MonoBehaviour
{

    public bool inverse;

    public Vector3 vectorTwirl = Vector3.right;

    public float speed = 5;

    // Update is called once per frame
    void Update()
    {
        int posNeg = inverse ? -1 : 1;
        transform.Rotate(posNeg * vectorTwirl * speed * Time.deltaTime);
    }
}
