/*
 * Adds drag-specific access on top of Decorator by casting its manager to DragManager and passing
 * arrows, animation settings, the press point and state changes through to it. Most members do
 * nothing when no manager is set.
 */
using InnerElementSpace.Managers;
using InnerElementSpace.Types;
using UnityEngine;

namespace InnerElementSpace.Decorators{
	public class DragDecorator : Decorator
	{
		
		private DragManager GetManager()
		{
			if(manager!=null)
			{
				// Only a DragManager may be set on this decorator; any other manager type makes
				// this cast throw.
				return (DragManager) manager;
			}
			return null;
		}
		
		public Arrow CurrentArrow
		{
			set { if(GetManager()!=null && manager!=null) GetManager().CurrentArrow = value; }
		}
		
		public Animation MainAnimation
		{
			set { if (GetManager() != null) GetManager().MainAnimation = value; }
		}
		
		public float AnimSpeed
		{
			set { if (GetManager() != null) GetManager().AnimSpeed = value; }
		}
		
		public float MaxDragDistance
		{
			set { GetManager().MaxDragDistance = value; }
		}
		
		public Arrow ArrowDisassemble
		{
			set { if (GetManager() != null) GetManager().ArrowDisassemble = value; }
		}
		
		public Arrow ArrowAssemble
		{
			set { if (GetManager() != null)	GetManager().ArrowAssemble = value; }
		}

		public Vector2 OrignMousePos {
			// Stored on the strategy, which measures every drag distance from this point.
			set { if (GetManager() != null) GetManager().Strategy.OrignMousePos = value;}
		}
		
		public IStrategy Strategy
		{
			get { return GetManager().Strategy; }
			set { if (GetManager() != null) GetManager().Strategy = (InnerElementSpace.Strategy.DragStrategy) value; }
		}
	
		public bool  IsDontDragging
		{
			// With no manager this is true, so InnerElement treats every release as a click and
			// opens the detail.
			get { return (GetManager()==null) || GetManager().Strategy.IsDontDragging; }
		}
		
		public void initAnimation(State state)
		{
			// Sets the clip's speed and start time before the drag plays it.
			if(GetManager()!=null)GetManager().initAnimation(state);
		}
		
		public void showAssembleArrow()
		{
			if (GetManager() != null) GetManager().showAssembleArrow();
		}
		
		public void showDisassembleArrow()
		{
			if (GetManager() != null) GetManager().showDisassembleArrow();
		}
	}
}
