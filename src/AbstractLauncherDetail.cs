/*
 * A clickable scene object that highlights on hover. When clicked, it asks the current detail core
 * to show its assigned detailed object and begin detail mode. It registers with the core one frame
 * after Awake, so the core's Awake, which sets the static reference, has already run if both are
 * in the scene.
 */
using System.Collections;
using Highlight;
using UnityEngine;

public abstract class AbstractLauncherDetail : MonoBehaviour
{

    public AbstractDetailedObject detailedObject;

    protected AbstractHighlight highlight;

    protected abstract void initHighligh();
    
    protected virtual void Awake()
	{
        initHighligh();
	    StartCoroutine(init());
	}

    IEnumerator init()
    {
        yield return null;
        AbstractDetailCore.Current.addDetailLauncher(this);
    }


	void OnMouseEnter()
	{
        highlight.Do();
	}

	void OnMouseExit()
	{
        highlight.reset();
	}
	
	protected virtual void OnMouseDown()
    {
        highlight.reset();
	    AbstractDetailCore.Current.createDetailedObject(detailedObject);
        AbstractDetailCore.Current.beginDetail();
    }

    public void activate()
    {
        collider.enabled = true;
    }

    public void deactivate()
    {
        collider.enabled = false;
    }

    
}
