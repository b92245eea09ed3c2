/*
 * Declares named option values for layout, sibling arrangement, border appearance, picture
 * placement, scroll bar parts, skin parts, expand buttons and image alignment. Members without an
 * explicit value are numbered 0, 1, 2 in declaration order, so inserting or reordering them
 * changes their numbers; explicitly valued members keep theirs wherever they stand.
 */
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
    /// Each value has two hex digits: the high digit picks the row (0 upper, 1 middle, 2 lower) and
    /// the low digit the column (0 left, 1 center, 2 right), so MiddleRight is 0x12; high digit 3
    /// holds Tile and Stretch.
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

    /// <summary>
    /// Every part but exPartNone is a single bit, except exBackgroundPart: 640 is 0x200 + 0x80, the
    /// lower and upper back bits together.
    /// </summary>
    public enum ScrollPartEnum
    {
        exBackgroundPart = 640,
        exLeftB1Part = 32768,
        exLeftB2Part = 16384,
        exLeftB3Part = 8192,
        exLeftB4Part = 0x1000,
        exLeftB5Part = 0x800,
        exLeftBPart = 0x400,
        exLowerBackPart = 0x200,
        exPartNone = 0,
        exRightB1Part = 0x20,
        exRightB2Part = 0x10,
        exRightB3Part = 8,
        exRightB4Part = 4,
        exRightB5Part = 2,
        exRightB6Part = 1,
        exRightBPart = 0x40,
        exThumbPart = 0x100,
        exUpperBackPart = 0x80    }

    public enum PenTypeEnum
    {
        exPenSolid,
        exPenDash,
        exPenDot,
        exPenDashDot,
        exPenDashDotDot
    }


    public enum ScrollBarEnum
    {
        exVScroll,
        exHScroll
    }


    /// <summary>
    /// The explicit values put exPlus at -1 and exNoButtons at 0, so source order does not follow
    /// numeric order.
    /// </summary>
    public enum ExpandButtonEnum
    {
        exArrow = 1,
        exCircle = 2,
        exCustom = 4,
        exNoButtons = 0,
        exPlus = -1,
        exWPlus = 3
    }

    /// <summary>
    /// Scroll bar skin parts come in runs of four: a base, then P at +1, D at +2 and H at +3, as
    /// exVSThumb 260 (0x104) to exVSThumbH 0x107; exHSUpper's 400 is 0x190.
    /// </summary>
    public enum BackgroundPartEnum
    {
        exHSBack = 0x194,
        exHSBackD = 0x196,
        exHSBackH = 0x197,
        exHSBackP = 0x195,
        exHSLeft = 0x180,
        exHSLeftD = 0x182,
        exHSLeftH = 0x183,
        exHSLeftP = 0x181,
        exHSLower = 0x18c,
        exHSLowerD = 0x18e,
        exHSLowerH = 0x18f,
        exHSLowerP = 0x18d,
        exHSRight = 0x188,
        exHSRightD = 0x18a,
        exHSRightH = 0x18b,
        exHSRightP = 0x189,
        exHSThumb = 0x184,
        exHSThumbD = 0x186,
        exHSThumbH = 0x187,
        exHSThumbP = 0x185,
        exHSUpper = 400,
        exHSUpperD = 0x192,
        exHSUpperH = 0x193,
        exHSUpperP = 0x191,
        exNodeFrame = 0,
        exSBtn = 0x144,
        exSBtnD = 0x146,
        exSBtnH = 0x147,
        exSBtnP = 0x145,
        exSizeGrip = 3,
        exToolTipAppearance = 0x40,
        exToolTipBackColor = 0x41,
        exToolTipForeColor = 0x42,
        exVSBack = 0x114,
        exVSBackD = 0x116,
        exVSBackH = 0x117,
        exVSBackP = 0x115,
        exVSDown = 0x108,
        exVSDownD = 0x10a,
        exVSDownH = 0x10b,
        exVSDownP = 0x109,
        exVSLower = 0x10c,
        exVSLowerD = 270,
        exVSLowerH = 0x10f,
        exVSLowerP = 0x10d,
        exVSThumb = 260,
        exVSThumbD = 0x106,
        exVSThumbH = 0x107,
        exVSThumbP = 0x105,
        exVSUp = 0x100,
        exVSUpD = 0x102,
        exVSUpH = 0x103,
        exVSUpP = 0x101,
        exVSUpper = 0x110,
        exVSUpperD = 0x112,
        exVSUpperH = 0x113,
        exVSUpperP = 0x111
    }

    public enum ImageAlignmentEnum
    {
        exImageLeft,
        exImageRight,
        exImageTop,
        exImageBottom
    }


    public enum AspectRatioEnum
    {
        exAspectRatioNone,
        exAspectRatioWidth,
        exAspectRatioHeight
    }
}
