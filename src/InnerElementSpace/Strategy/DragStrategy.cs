/*
 * Turns the distance between the press point and the pointer into effects through a chain of
 * handlers. Begin passes any nonzero distance to drag. Drag tints the arrow by distance over the
 * limit and passes distances beyond the limit to end, which plays the clip. The break handler sits
 * outside the chain and only tells execute whether the distance is still under the limit. The
 * press point is held here and must be set before each drag.
 */
using InnerElementSpace.Types;
using UnityEngine;

namespace InnerElementSpace.Strategy{
	public class DragStrategy : IStrategy
	{
		private Vector2 orignMousePos;
	
		/// <summary>
		/// Chain order is begin, drag, end; break is queried separately.
		/// </summary>
		private Handler beginDragHandler;
		private Handler dragHandler;
		private Handler breakDragHandler;
		private Handler endDragHandler;
	
		public DragStrategy(float maxDragDistance, Vector2 orignMousePos, Animation animation, Arrow currentArrow)
		{
			this.orignMousePos = orignMousePos;
			beginDragHandler = new BeginDragHandler();
			dragHandler = new DragHandler(maxDragDistance, currentArrow);
			breakDragHandler = new BreakDragHandler(maxDragDistance);
			endDragHandler = new EndDragHandler(animation);
		
			beginDragHandler.SetSuccessor(dragHandler);
			// endDragHandler ends the chain, and breakDragHandler gets no successor.
			dragHandler.SetSuccessor(endDragHandler);
		}

		public Vector2 OrignMousePos
		{
			get { return orignMousePos; }
			set { orignMousePos = value; }	    
		}

		public Arrow CurrentArrow
		{
			get { return ((DragHandler) dragHandler).CurrentArrow; }
			set { ((DragHandler) dragHandler).CurrentArrow = value; }	    
		}

		public Animation Anim
		{
			get { return ( (EndDragHandler)endDragHandler).Anim; }
			set { ((EndDragHandler) endDragHandler).Anim = value; }	    
		}

		public float MaxDragDistance
		{
			get { return ((DragHandler) dragHandler).MaxDragDistance; }
			// Both the tint scale and the under-limit test use the same limit, so they are updated
			// together.
			set { ((DragHandler) dragHandler).MaxDragDistance = value;
				((BreakDragHandler) breakDragHandler).MaxDragDistance = value;
			}	    
		}

		public bool  IsDontDragging
		{
			// Exact equality with zero, so a one-pixel move already counts as dragging.
			get { return Vector2.Distance(OrignMousePos, new Vector2(Input.mousePosition.x, Input.mousePosition.y)) == 0; }
		}

		public bool execute()
		{
			Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        
			float distance = Vector2.Distance(mousePos, orignMousePos);
			// Example with limit 100: distance 40 tints the arrow 40% toward endColor and execute
			// returns false. Distance 150 uses coefficient 1.5, plays the clip and returns true.
			// At exactly 100 the clip does not play, yet execute returns true.
			beginDragHandler.request(distance);
			if (breakDragHandler.request(distance)) return false;
			return true;
		}
	}
	
	
	public abstract class Handler
	{
		protected Handler successor;

		public abstract bool request(float distance);

		public void SetSuccessor(Handler successor)
		{
			this.successor = successor;
		}
	}

	public class BeginDragHandler : Handler
	{

		public override bool request(float distance)
		{
			// Zero distance stops the chain, so a press with no movement never tints the arrow.
			if (distance != 0)
			{
				if (successor != null)
				{
					successor.request(distance);
				}
				return true;
			}
			return false;
		}
	}

	public class DragHandler : Handler
	{

		private float maxDragDistance;
		private Arrow currentArrow;
		
		public DragHandler(float maxDragDistance, Arrow currentArrow)
		{
			this.maxDragDistance = maxDragDistance;
			this.currentArrow = currentArrow;
		}
		
		public override bool request(float distance)
		{
			// Runs before the limit check so the tint follows the pointer; with maxDragDistance 0
			// the coefficient is infinite.
			currentArrow.changeColor(distance/maxDragDistance);

			// Strictly greater, so reaching the limit exactly does not play the clip.
			if (distance > maxDragDistance)
			{
				if (successor != null)
				{
					successor.request(distance);
				}
				return true;
			}
			return false;
		}

		public float MaxDragDistance
		{
			get { return maxDragDistance; }
			set { maxDragDistance = value; }	    
		}

		public Arrow CurrentArrow
		{
			get { return currentArrow; }
			set { currentArrow = value; }	    
		}
	}

	public class EndDragHandler : Handler
	{

		private Animation animation;
		
		public EndDragHandler(Animation animation)
		{
			this.animation = animation;
			
		}
		
		public override bool request(float distance)
		{
			// Reached on every drag frame beyond the limit, so Play is called again each frame the
			// pointer stays out there.
			animation.Play();
			// As the last link it returns false even though the clip was played.
			if (successor != null)
			{
				successor.request(distance);
			}
			else return false;
			return true;
		}

		public Animation Anim
		{
			get { return animation; }
			set { animation = value; }	    
		}
	}

	public class BreakDragHandler : Handler
	{

		private float maxDragDistance;
		
		public BreakDragHandler(float maxDragDistance)
		{
			this.maxDragDistance = maxDragDistance;
			
		}
		
		public override bool request(float distance)
		{
			// Returns true only while the drag is short of the limit; an equal distance counts as
			// reached.
			if (distance < maxDragDistance)
			{
				if (successor != null)
				{
					successor.request(distance);
				}

				return true;
			}
			return false;
		}

		public float MaxDragDistance
		{
			get { return maxDragDistance; }
			set { maxDragDistance = value; }		    
		}
	}
}
