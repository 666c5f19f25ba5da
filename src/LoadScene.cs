/*
 * Loads the scene named by sceneName when this object's collider is clicked.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {
	
	public string sceneName;
	void OnMouseDown()
	{
		Application.LoadLevel(sceneName);
	}
}
