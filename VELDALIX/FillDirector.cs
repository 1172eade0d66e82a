using System;

/// <summary>
/// Board-report signing date for one client, financial year and consolidation flag.
/// </summary>
public class FillDirector
{
    public Guid uCompID { get; set; }
    public int nClientId { get; set; }
    public string sFinYear { get; set; }
    /// <summary>
    /// Held as an int flag rather than a bool.
    /// </summary>
    public int nIsConsolidate { get; set; }
    public int uInsertBy { get; set; }
    public DateTime dInsertDate { get; set; }
    public int nMasterId { get; set; }
    public DateTime DateOfSigningBoardReport { get; set; }
}

/// <summary>
/// Per-director remuneration for one client and financial year; the class does not compute any
/// total from the components.
/// </summary>
public class FillDirectorRemuneration
{
    public Guid uCompID { get; set; }
    public int nClientId { get; set; }
    public string sFinYear { get; set; }
    public int nIsConsolidate { get; set; }
    public int uInsertBy { get; set; }
    public DateTime dInsertDate { get; set; }
    public int nMasterId { get; set; }
    public int SharesHeldByDirector { get; set; }
    public decimal TotalSalarytoDirector { get; set; }
    public decimal BasicPayDirector { get; set; }
    public decimal AllowancesDirector { get; set; }
    public decimal PerquisitesDirector { get; set; }
    public decimal CommissionDirector { get; set; }
    public decimal SittingFeesDirector { get; set; }
    public decimal StockCompensationDirector { get; set; }
    public decimal PostRetirementBenefitsDirector { get; set; }
    public decimal OtherCompensationDirector { get; set; }
    /// <summary>
    /// Stored as given, not derived from the component fields.
    /// </summary>
    public decimal DirectorRemuneration { get; set; }
}

/// <summary>
/// Auditor row of form 620000 / 400200 (the auditor master id, SRN of form 23B and the signing dates).
/// </summary>
public class FillSY400200Auditor
{
    public int nMasterId { get; set; }
    public string SRNOfForm23B { get; set; }
    public string CategoryOfAuditor { get; set; }
    public DateTime DateOfSigningAuditReportByAuditors { get; set; }
    public DateTime DateOfSigningOfBalanceSheetByAuditors { get; set; }
}

/// <summary>
/// Row of a form 400301 table (directors signing the balance sheet / financial statements): the director master id and the signing date.
/// </summary>
public class FillDirectorSY400300
{
    public int nMasterId { get; set; }
    public DateTime DateOfSigningOfBalanceSheetByDirector { get; set; }
    public DateTime DateOfSigningOfFinancialStatementsByDirector { get; set; }
}

/// <summary>
/// Row of a directors-signing-board-report table (form 400403, 400417 from 2014-15): the director master id and the signing date.
/// </summary>
public class FillDirectorSY400400
{
    public int nMasterId { get; set; }
    public DateTime DateOfSigningBoardReport { get; set; }
}
