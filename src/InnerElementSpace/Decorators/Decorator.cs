/*
 * Forwards each of the five mouse events to an optional manager set by SetManager. With no manager
 * every event is ignored, so callers need not check whether a part has the feature.
 */
using InnerElementSpace.Managers;
using UnityEngine;

namespace InnerElementSpace.Decorators{
	public class Decorator : AbstractManager
	{
		protected AbstractManager manager;
	
		public void SetManager(AbstractManager manager)
		{
			this.manager = manager;
		}

		public override void MouseDown() { if(manager!=null)  manager.MouseDown();}
		public override void MouseEnter(){ if(manager!=null)  manager.MouseEnter();}
		public override void MouseExit() { if(manager!=null)  manager.MouseExit();}
		public override void MouseDrag() { if(manager!=null)  manager.MouseDrag();}
		public override void MouseUp()   { if(manager!=null)  manager.MouseUp();  }
	
	}
}
