/*
 * Declares a callback type named ParceResponceEventHandler that takes no arguments and returns
 * nothing.
 */
namespace ElleLia.OpenGraph
{
    public delegate void ParceResponceEventHandler();
}
