/// <summary>
/// One element (tag) of a taxonomy form as the data-entry pages read it from the form's detail rows
/// (spSYFormsDetail[1415], spCAFormsDetail[1415]): its ids, labels, type and formulas.
/// </summary>
public class TagDetail
{
    public string TagId { get; set; }
    public string ControlID { get; set; }
    public string PControlID { get; set; }
    public string TagName { get; set; }
    public string FieldName { get; set; }
    public string DisplayName { get; set; }
    public string ElementType { get; set; }
    public string DataType { get; set; }
    public string ListId { get; set; }
    public string RequiredField { get; set; }
    public string DefaultValue { get; set; }
    public string IsCalculationField { get; set; }
    public string cYearFormula { get; set; }
    public string pYearFormula { get; set; }
    public string ApplyYear { get; set; }
    public string ToolTip { get; set; }
}

/// <summary>A column of a form's data table and the value to save in it.</summary>
public class FieldValue
{
    public string FieldName { get; set; }
    public string Value { get; set; }
}
