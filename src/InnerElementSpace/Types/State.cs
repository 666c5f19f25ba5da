/*
 * Declares a two-valued state: disassembled or assembled.
 */
namespace InnerElementSpace.Types
{
	public enum State
	{
		Disassembled,
		Assembled
	}
}
