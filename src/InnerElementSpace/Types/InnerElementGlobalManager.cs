/*
 * Lazily created single instance that remembers the part pressed last. Each frame it moves the
 * main camera's orbit target to that part's camera point, if the part has detail. It also resets
 * the highlight and hides the detail tip of a part that is replaced or closed.
 */
using Zenmelix.Unity.Gui;
using UnityEngine;

namespace InnerElementSpace.Types
{
    public class InnerElementGlobalManager
    {
        private InnerElement innerElement;

        public InnerElement InnerElement
        {
            get { return innerElement; }
            set { innerElement = value; }
        }

        private static InnerElementGlobalManager instance;
    		
        private InnerElementGlobalManager() { }

        //трассирует объект, если обнаруживает что текущий InnerElement инициализирован.
        public void traceCameraTarget()
        {
            // Parts without detail are never tracked, so the camera keeps its previous target.
            if (innerElement != null && innerElement.haveDetail)
            {
                setCameraTarget(innerElement.AbsoluteCameraTargetPlace);
            }
        }

        //переносит фокус камеры на указанный объект, трассировка не осуществляется
        public void traceCameraTarget(Vector3 position)
        {
            setCameraTarget(position);
        }

        public void closePreviousDetail(InnerElement current)
        {
            // Pressing the same part again keeps its tip open; parts are compared by Unity
            // instance id.
            if (innerElement == null || innerElement.GetInstanceID() == current.GetInstanceID())
                return;
            innerElement.MultiHighlight.Reset();

            if (innerElement.haveDetail)
            {
                innerElement.detailTip.hide();
            }
        }

        public void closeDetail(InnerElement current)
        {
            // Acts on the given part even when it is not the remembered one, and leaves the
            // remembered part unchanged.
            current.MultiHighlight.Reset();

            if (current.haveDetail)
            {
                current.detailTip.hide();
            }
        }


        private void setCameraTarget(Vector3 targetPos)
        {
            Camera.main.GetComponent<MouseEllipseOrbit>().NewTargetPosition = targetPos;
        }
		public static InnerElementGlobalManager Instance
    	{
    		get
    		{
    			// Created on first access.
    			if (instance == null)
    			{
    				instance = new InnerElementGlobalManager();
    			}
    			return instance;
    		}
    	}
    }
}
