namespace TransitSmartCardApp.com.trans.business
{
    /// <summary>
    /// Values of the three-state check box column of the card-unbind grid.
    /// </summary>
    public enum SelectedStatus
    {
        NoSelected,
        Selected,
        Indeterminate
    }
}
