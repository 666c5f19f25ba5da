/*
 * Holds one IStrategy and runs it on execute; with none set, execute throws
 * NullReferenceException.
 */
using InnerElementSpace.Types;

namespace InnerElementSpace.Strategy{
	public class Context {

		private IStrategy strategy = null;
	
		public Context(IStrategy strategy) { this.strategy = strategy;}
		public Context() {}
	
		public IStrategy Strategy
		{
			get { return strategy; }
			set { strategy = value; }	
		}
	
		public bool execute()
		{
			return strategy.execute();
		}
	
	}
}
