/*
 * Declares a parameterless delegate with no return value, for callbacks that carry no data.
 */
namespace Fiskal.List
{
    public delegate void SimpleEventHandler();
}
