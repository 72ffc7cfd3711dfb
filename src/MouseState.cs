/*
 * Lists three pointer states: Normal, Hover and Down.
 */
namespace MessengerActivityMonitor
{
    enum MouseState
    {
        Normal,
        Hover,
        Down
    }
}
