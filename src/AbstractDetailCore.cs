/*
 * Keeps a single active detail controller that launchers reach through a static reference, along
 * with the detailed object it currently shows. Launchers register here, and clicking one replaces
 * the shown object with a fresh copy of a prefab before the subclass's beginDetail runs.
 * Subclasses use the protected helpers to switch every registered launcher's collider on or off.
 */
using UnityEngine;
using System.Collections.Generic;


public abstract class AbstractDetailCore : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so if several instances wake, the last one wins.
    /// </summary>
    public static AbstractDetailCore Current;

    public AbstractDetailedObject detailedObject; 


    /// <summary>
    /// Each launcher adds itself one frame after its own Awake, and the activate and deactivate
    /// helpers walk this list.
    /// </summary>
    protected List<AbstractLauncherDetail> detailLaunchers = new List<AbstractLauncherDetail>();


	#region Log
	private static readonly log4net.ILog log = log4net.LogManager.GetLogger (typeof(AbstractDetailCore));
	#endregion


    public abstract void beginDetail();

    public abstract void endDetail();

    protected virtual void Awake()
	{
		Current = this;
	}


    public virtual void createDetailedObject(AbstractDetailedObject detailedObject)
    {
        // Clears the previous copy first, so it is destroyed before the new instance replaces it
        // in the field.
        destroyDetailedObject();

        AbstractDetailedObject currentObject = (AbstractDetailedObject)Instantiate(detailedObject);
        log.Debug("Created detail: " + currentObject.name);

        this.detailedObject = currentObject;
    }

    public void destroyDetailedObject()
    {
        if (detailedObject != null)
        {
            log.Debug("Destroyed detail: " + detailedObject.name);
            detailedObject.destroy();
        }
    }

    protected void activateDetailLaunchers()
    {
        foreach (AbstractLauncherDetail l in detailLaunchers)
        {
            l.activate();
        }
    }

    protected void deactivateDetailLaunchers()
    {
        foreach (AbstractLauncherDetail l in detailLaunchers)
        {
            l.deactivate();
        }
    }

    public void addDetailLauncher(AbstractLauncherDetail launcherDetail)
    {
        detailLaunchers.Add(launcherDetail);
    }

}
