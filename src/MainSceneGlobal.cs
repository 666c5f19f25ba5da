/*
 * Scene singleton, published as Current in Awake, that switches every listed DeviceBehaviour
 * between two modes. Explorer mode enables the script and collider of each device, and pick mode
 * disables both. Awake begins in explorer mode.
 */
using UnityEngine;

public class MainSceneGlobal : MonoBehaviour 
{ 
    public WorkMode workMode;

    #region Unity serialized properties

    [SerializeField]
    private DeviceBehaviour[] devices;

    #endregion

    #region Public Static Properties

    public static MainSceneGlobal Current;

    #endregion

    void Awake()
    {
        Current = this;

        setExplorerMode();
    }

	// Update is called once per frame
	void Update () 
    {
	
	}

    public void setExplorerMode()
    {
        foreach (var device in devices)
        {
            device.enabled = true;
            device.collider.enabled = true;
        }

        workMode = WorkMode.ExplorerMode;
    }

    public void setPickMode()
    {
        foreach (var device in devices)
        {
            device.enabled = false;
            // With the collider off, mouse rays can no longer hit the device while in pick mode.
            device.collider.enabled = false;
        }

        workMode = WorkMode.PickMode; 
    }
} 
