/*
 * Contract for a page that takes an untyped state object through UtilizeState.
 */
namespace GarleTra
{
    public interface ISwitchable
    {
        void UtilizeState(object state);
    }
}
