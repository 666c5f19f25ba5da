using UnityEngine;

/// <summary>
/// This component has no behaviour and nothing in it configures logging.
/// </summary>
public class WebLog4NetRunner : MonoBehaviour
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
