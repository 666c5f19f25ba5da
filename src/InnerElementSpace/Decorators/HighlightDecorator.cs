/*
 * Plain Decorator subtype that carries a part's hover highlight manager.
 */
namespace InnerElementSpace.Decorators{
	public class HighlightDecorator : Decorator {
		
	}
}
