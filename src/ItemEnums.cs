namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>Which of a matrix item's (up to three) dimensions: the number is the dimension's position.</summary>
    public enum enumDimensionCount
    {
        DimensionOne = 1,
        DimensionTwo = 2,
        DimensionThree = 3
    }

    /// <summary>
    /// The kind of an item user field (UserField FType): Text and Number keep a format
    /// (Format1), List keeps its ';'-separated values.
    /// </summary>
    public enum enumFieldType
    {
        None = 0,
        Text = 1,
        List = 2,
        Number = 3,
        YesNo = 4
    }

    /// <summary>The five item user fields, numbered as they are stored.</summary>
    public enum enumID
    {
        Field1 = 1,
        Field2 = 2,
        Field3 = 3,
        Field4 = 4,
        Field5 = 5
    }

    /// <summary>
    /// Which items an item lookup list shows: all (RMS), non-inventory, standard, or matrix items
    /// for a frame or for custom items.
    /// </summary>
    public enum enumListType
    {
        RMS = 0,
        NIItems = 1,
        StdItmes = 2,
        MatrixForFrame = 3,
        MatrixForCustomItems = 4
    }
}
