using UnityEngine;

public class BoundListener : MonoBehaviour
{

    public Vector3 moveVector = Vector3.up;
    public float speed = 1;

	// Use this for initialization
	void Start () {
        // The renderer is hidden, but its bounds are still read every frame to find where the
        // object is on screen.
        renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Only x of the screen-space corners is used, so the test is purely horizontal.
        Vector2 min = Camera.main.WorldToScreenPoint(renderer.bounds.min);
        Vector2 max = Camera.main.WorldToScreenPoint(renderer.bounds.max);

        // This branch runs when the bounds lie wholly off screen to the right or the left.
        if (min.x > Screen.width || max.x < 0)
        {

            Camera.main.transform.localPosition -= moveVector * Time.deltaTime*speed;
        }

        // This branch runs while the bounds overlap the screen.
        if (min.x < Screen.width && max.x > 0)
        {
            Camera.main.transform.localPosition += moveVector * Time.deltaTime * speed;
        }

    

	}
}
