/*
 * Contract for managers and decorators: one handler for each forwarded mouse event.
 */
namespace InnerElementSpace.Managers{
	public abstract class AbstractManager {
		
		public abstract void MouseEnter();
		public abstract void MouseExit();
		public abstract void MouseDown();
		public abstract void MouseDrag();
		public abstract void MouseUp();
	}
}
