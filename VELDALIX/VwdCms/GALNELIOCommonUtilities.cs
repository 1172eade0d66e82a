/*
 * Declares the enumerations the pages share: message kinds, two message-detail codes, validation
 * data kinds with alias names, and the splitter bar's orientation and iframe-hiding options. The
 * splitter bar enums sit in the VwdCms namespace and the rest are global. Callers pick a member,
 * and the admin pages also compare message kinds by name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net.Mime;

public enum MsgType
{
    errorMsg = 0,
    sucessfullyMsg = 1,
    /// <summary>
    /// The names after infoMsg carry no explicit value and continue from it, so Success is 3 and
    /// Infomsg is 16; no two names share a value.
    /// </summary>
    infoMsg = 2,
    // Names the admin pages' showMsg compares by name (d.ToString()).
    Success, SUCCESS, success, Sucessmsg, Error, ERROR, error, Errormsg, Fail, Alert, Warning, Notification, Normal, Infomsg
}
public enum GetMsgDetail
{
    /// <summary>
    /// The values 50 and 51 lie outside MsgType's range of 0 to 16, so the two sets of numbers
    /// never coincide.
    /// </summary>
    Update = 50,
    Save = 51
}
public enum GALNELIOValidationDataType
{
    Date,
    Double,
    DoubleAllowNagetive,
    Currency,
    CurrencyAllowNagetive,
    Integer,
    IntegerAllowNagetive,
    String,
    Percentage,
    /// <summary>
    /// None is 9. Each alias below is set to one of these ten members, so it compares equal to that
    /// member in comparisons and switches, and Enum.ToString on such a value may return any of the
    /// names that share it.
    /// </summary>
    None,
    // The names the text control (~/CONTROLS/GALNELIOText.ascx) and the data-entry pages give the same kinds.
    DateType = Date, NDate = Date, theDate = Date, Text = Date,
    DecimalType = Double, DecimalNotNegative = Double, DecimalNotNegitive = Double, NDecimal = Double,
    NegativeDecimal = DoubleAllowNagetive, Decimal = DoubleAllowNagetive, DNDecimal = DoubleAllowNagetive, theDecimal = DoubleAllowNagetive,
    PositiveNumber = Currency,
    SignedDecimal = CurrencyAllowNagetive, theAllNumeric = CurrencyAllowNagetive,
    NumberType = Integer, SharesNotNegative = Integer, NInteger = Integer,
    NegativeNumber = IntegerAllowNagetive, Shares = IntegerAllowNagetive, DNInteger = IntegerAllowNagetive, theNumeric = IntegerAllowNagetive,
    AlphaType = String, NText = String, theString = String,
    Percent = Percentage, NPercent = Percentage, theDouble = Percentage,
    theProfitStatement = None
}
namespace VwdCms
{
    public enum SplitterBarOrientations
    {
        Vertical,
        Horizontal
    };
    public enum SplitterBarIFrameHiding
    {
        DoNotHide,
        UseVisibility,
        UseDisplay
    };
}
