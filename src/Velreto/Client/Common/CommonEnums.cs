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
        CheckList,
        // The names the MDS 2.0 sections (Velreto.Client.MDS) give these kinds: items with an NA choice are
        // TriState, one-choice lists Exclusive, plain multi-choice lists Standard.
        NA = TriState,
        NoNA = Standard,
        StandardOld = Standard,
        Checkbox = Standard,
        CheckButtons = Standard,
        CheckGroup = Standard,
        MultiSelect = Standard,
        MultipleItems = Standard,
        MultipleSelections = Standard,
        SingleSelect = Exclusive,
        SingleItem = Exclusive,
        SingleReason = Exclusive,
        Boolean = Exclusive,
        Radio = Exclusive,
        RadioButtons = Exclusive,
        RADIOBUTTON = Exclusive,
        RadioButtonStacked = Exclusive,
        // Further MDS 2.0 layouts the list draws as a plain check list.
        BottomLineCheckbox,
        List,
        Matrix,
        Text,
        SingleLabelWithTextBox,
        MultipleLabelWithTextBox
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
