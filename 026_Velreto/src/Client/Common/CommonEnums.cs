namespace Velreto.Client.Common
{
    /// <summary>
    /// How a CheckBoxList treats its items: TriState items can be marked NA, Exclusive keeps at
    /// most one item checked, Standard is a plain check list.
    /// </summary>
    public enum CheckBoxListType
    {
        Standard,
        TriState,
        Exclusive,
        KeyValueList,
        MultiCheck,
        SingleColSortByKey,
        SingleColSortByValue,
        OnlyThese,
        CheckList
    }

    /// <summary>
    /// Image set a GraphicRolloverButton draws; styles without images leave the plain flat button.
    /// </summary>
    public enum GraphicRolloverColor
    {
        Gray,
        Charcoal,
        MDSTab,
        MDSSelected,
        Delete20,
        Help16,
        MDSSectionDashboard,
        MDSSectionDashboardMenu
    }

    /// <summary>
    /// Direction ctlLine draws its line in.
    /// </summary>
    public enum VelretoLineDirection
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Which word list the spell check uses: Company reads dictionary.txt each time, Everything
    /// shares the cached company list.
    /// </summary>
    public enum SpellcheckLevels
    {
        Medium,
        All,
        Company,
        Everything
    }

    /// <summary>
    /// Selection mode of a CustomListbox.
    /// </summary>
    public enum MultiSelectType
    {
        None
    }
}
