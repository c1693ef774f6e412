/*
 * Enumerates four sides: Left, Top, Right and Bottom, in that order.
 */
namespace MeetRegister.Controls
{
    public enum Alignment
    {
        Left,Top,Right,Bottom
    }
}
