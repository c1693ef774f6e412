/*
 * Three button content kinds: text only, image only, or image with text.
 */
namespace MeetRegister.Controls
{
    public enum SimpleButtonType
    {
        Text,
        Image,
        ImageText,
    }

  
}
