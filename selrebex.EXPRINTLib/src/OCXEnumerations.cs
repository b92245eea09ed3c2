namespace selrebex.EXPRINTLib
{
    public enum PositionEnum
    {
        exHeader,
        exFooter
    }

    /// <summary>
    /// Keeps the left, center, right order, so exCenter is 1 and exRight is 2 when they cross to
    /// the component as numbers.
    /// </summary>
    public enum AlignmentEnum
    {
        exCenter = 1,
        exRight = 2
    }

    public enum PageOrientationEnum
    {
        exPortrait
    }

    public enum PageFrameStyleEnum
    {
        exNoPageFrame
    }

    public enum PreviewStateEnum
    {
        exPreviewStateNormal
    }

    /// <summary>
    /// The next three have no named members: callers pass their values as numbers.
    /// </summary>
    public enum FieldsEnum
    {
    }

    public enum ItemCaptionEnum
    {
    }

    public enum PreviewFieldsEnum
    {
    }
}
