/*
 * Creates test objects that carry a given component. It uses a prefab in Resources/Prefabs named
 * after the type if one exists, otherwise an empty GameObject, and remembers each object so
 * CleanUp can destroy them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScriptInstantiator
{
	public ScriptInstantiator ()
	{
		GameObjects = new List<GameObject>();
	}

	private List<GameObject> GameObjects { get; set; }

	public T InstantiateScript<T>()
		where T : MonoBehaviour
	{
		GameObject instance;
		
		var res = Resources.Load("Prefabs/" + typeof(T).Name);
		if (res == null)
		{
			instance = new GameObject();
		}
		else
		{
			instance = Object.Instantiate(Resources.Load("Prefabs/" + typeof(T).Name)) as GameObject;
		}
		
		// For type Wire the object is named "Wire (Test)".
		instance.name = typeof(T).Name + " (Test)";
		var behaviour = instance.GetComponent<T>();
		
		// A prefab may already carry the component; otherwise it is added here.
		if (behaviour == null)
			behaviour = instance.AddComponent<T>();
		
		GameObjects.Add(instance);
		
		return behaviour;
	}

	public void CleanUp()
	{
		foreach (var gameObject in GameObjects)
		{
			// Destroy would wait until the end of the frame, whereas DestroyImmediate removes the
			// object before the next test runs.
			Object.DestroyImmediate(gameObject);
		}
		GameObjects.Clear();
	}
}
