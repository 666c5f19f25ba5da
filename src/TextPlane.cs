using UnityEngine;

/// <summary>
/// Has no behaviour yet and only serves as a scene marker.
/// </summary>
public class TextPlane : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
