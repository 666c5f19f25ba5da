/*
 * Declares a strategy whose execute call reports a boolean outcome.
 */
namespace InnerElementSpace.Types
{
    public interface IStrategy
    {
        bool execute();
    }
}
