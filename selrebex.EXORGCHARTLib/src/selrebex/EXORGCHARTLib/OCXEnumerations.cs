using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace selrebex.EXORGCHARTLib
{
    public enum ArrangeSiblingEnum
    {
        exDefault,
        exHorizontally,
        exTree
    }


    public enum AppearanceEnum
    {
        /// <summary>
        /// Members are numbered 0 to 5 by position and passed to the component as numbers, so
        /// reordering changes their meaning.
        /// </summary>
        None2,
        Flat,
        Sunken,
        Raised,
        Etched,
        Bump
    }

    public enum ChartLayoutEnum
    {
        exLayoutTTB,
        exLayoutLTR
    }

    /// <summary>
    /// The high nibble picks the row (0 upper, 1 middle, 2 lower, 3 tile/stretch) and the low
    /// nibble the column, e.g. MiddleRight = 0x12.
    /// </summary>
    public enum PictureDisplayEnum
    {
        LowerCenter = 0x21,
        LowerLeft = 0x20,
        LowerRight = 0x22,
        MiddleCenter = 0x11,
        MiddleLeft = 0x10,
        MiddleRight = 0x12,
        Stretch = 0x31,
        Tile = 0x30,
        UpperCenter = 1,
        UpperLeft = 0,
        UpperRight = 2
    }



    public enum AlignmentEnum
    {
        LeftAlignment,
        CenterAlignment,
        RightAlignment
    }

    public enum ClientAreaEnum
    {
        exChartArea,
        exNodeArea,
        exDragChart,
        exExpandButtonArea
    }

    public enum ZoomModeEnum
    {
        exDefaultSize,
        exCustomSize,
        exControlSize
    }
}
