/*
 * Turns a System.Drawing image into a COM picture object by deriving from AxHost, whose conversion
 * helper is protected static and so reachable only from a subclass.
 */
using System.Drawing;
using System.Windows.Forms;

internal class IPDH : System.Windows.Forms.AxHost
{
    public IPDH() : base("")
    {
    }

    public static object GetIPictureDisp(System.Drawing.Image image)
    {
        return System.Windows.Forms.AxHost.GetIPictureDispFromPicture(image);
    }

    public static object TRYImage(object Picture)
    {
        if (Picture != null)
        {
            System.Drawing.Image image = Picture as System.Drawing.Image;
            if (image != null)
            {
                return GetIPictureDisp(image);
            }
        }
        // Null and non-Image values are returned unchanged.
        return Picture;
    }
}
