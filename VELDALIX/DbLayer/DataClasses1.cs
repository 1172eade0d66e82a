/*
 * Maps the application's SQL Server tables to LINQ to SQL entity classes and supplies the
 * DataContext that queries them. The context takes its connection string from the
 * XBRLConnectionString entry and exposes a typed Table property for many of the mapped classes.
 * The classes at the end of the file also carry Table attributes but have no property, so they are
 * reached with GetTable<T>(). Two members change how commands run: ExecuteCommand rewrites null
 * arguments into literal NULL text before the base call, and SQLGenericQueryResults fills a
 * DataSet with raw query text on the same connection. No entity declares Association attributes,
 * so every join is written by hand in the queries.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace DbLayer
{
    [Database(Name = "dalsanex")]
    public partial class DataClasses1DataContext : DataContext
    {
        /// <summary>
        /// The ConnectionStrings indexer gives null for a missing entry, so constructing the
        /// context without an XBRLConnectionString entry throws a NullReferenceException before any
        /// query runs.
        /// </summary>
        public DataClasses1DataContext()
            : base(ConfigurationManager.ConnectionStrings["XBRLConnectionString"].ConnectionString)
        {
        }

        /// <summary>
        /// Each property is a GetTable call on this context, so queries built on these tables run
        /// only when enumerated, and inserts or deletes made through them take effect only on
        /// SubmitChanges of the same context instance.
        /// </summary>
        public Table<tblCompany> tblCompanies { get { return GetTable<tblCompany>(); } }
        public Table<tblCompanyAddress> tblCompanyAddresses { get { return GetTable<tblCompanyAddress>(); } }
        public Table<tblUser> tblUsers { get { return GetTable<tblUser>(); } }
        public Table<tblContactDetail> tblContactDetails { get { return GetTable<tblContactDetail>(); } }
        public Table<tblItemMaster> tblItemMasters { get { return GetTable<tblItemMaster>(); } }
        public Table<tblGroup> tblGroups { get { return GetTable<tblGroup>(); } }
        public Table<tblUserGroup> tblUserGroups { get { return GetTable<tblUserGroup>(); } }
        public Table<tblGroupSettingPermission> tblGroupSettingPermissions { get { return GetTable<tblGroupSettingPermission>(); } }
        public Table<tblGroupClientPermission> tblGroupClientPermissions { get { return GetTable<tblGroupClientPermission>(); } }
        public Table<tblSettingPermission> tblSettingPermissions { get { return GetTable<tblSettingPermission>(); } }
        public Table<tblClientPermission> tblClientPermissions { get { return GetTable<tblClientPermission>(); } }
        public Table<tblMailConfig> tblMailConfigs { get { return GetTable<tblMailConfig>(); } }
        public Table<tblClientDetail> tblClientDetails { get { return GetTable<tblClientDetail>(); } }
        public Table<tblTxCountryMaster> tblTxCountryMasters { get { return GetTable<tblTxCountryMaster>(); } }
        public Table<tblTaxonomyMaster> tblTaxonomyMasters { get { return GetTable<tblTaxonomyMaster>(); } }
        public Table<tblTaxonomyFeatureMaster> tblTaxonomyFeatureMasters { get { return GetTable<tblTaxonomyFeatureMaster>(); } }
        public Table<tblTaxonomyPlanMaster> tblTaxonomyPlanMasters { get { return GetTable<tblTaxonomyPlanMaster>(); } }
        public Table<tblTaxonomyPlanDetailMaster> tblTaxonomyPlanDetailMasters { get { return GetTable<tblTaxonomyPlanDetailMaster>(); } }
        public Table<tblTaxonomyPlantoCompany> tblTaxonomyPlantoCompanies { get { return GetTable<tblTaxonomyPlantoCompany>(); } }
        public Table<tblWhatIsNew> tblWhatIsNews { get { return GetTable<tblWhatIsNew>(); } }
        public Table<tblDirectorMaster> tblDirectorMasters { get { return GetTable<tblDirectorMaster>(); } }
        public Table<tblAuditorMaster> tblAuditorMasters { get { return GetTable<tblAuditorMaster>(); } }
        public Table<tblNewSignup> tblNewSignups { get { return GetTable<tblNewSignup>(); } }
        public Table<tblsignUpHistory> tblsignUpHistories { get { return GetTable<tblsignUpHistory>(); } }
        public Table<tblPlanHistory> tblPlanHistories { get { return GetTable<tblPlanHistory>(); } }
        public Table<tblSignUpPlanChange> tblSignUpPlanChanges { get { return GetTable<tblSignUpPlanChange>(); } }
        public Table<tblRegistrationOnlineNEW> tblRegistrationOnlineNEWs { get { return GetTable<tblRegistrationOnlineNEW>(); } }
        public Table<tblFailedLoginCount> tblFailedLoginCounts { get { return GetTable<tblFailedLoginCount>(); } }
        public Table<tblLoginHistory> tblLoginHistories { get { return GetTable<tblLoginHistory>(); } }
        /// <summary>
        /// tblVersion is also read and written with plain SQL through clsDBOperation (GetDBVersion,
        /// UpdateVersionTable), so changes made through this table are visible to those methods
        /// only after SubmitChanges.
        /// </summary>
        public Table<tblVersion> tblVersions { get { return GetTable<tblVersion>(); } }

        // A null argument is sent as NULL, as LINQ to SQL documents for ExecuteCommand (Mono's provider refuses a parameter
        // whose type it cannot tell from a null): it is written into the command, the other arguments stay parameters.
        public new int ExecuteCommand(string command, params object[] parameters)
        {
            // Array.IndexOf with null finds any null element, so a call whose arguments are all
            // non-null skips the rewrite and reaches the base unchanged.
            if (parameters != null && Array.IndexOf(parameters, null) >= 0)
            {
                // The format array has one slot per original argument, matching the {0}, {1}, …
                // placeholders of the command. For "UPDATE t SET a={0}, b={1}, c={2}" with
                // arguments (5, null, "x"), format becomes ["{0}", "NULL", "{1}"] and args becomes
                // [5, "x"].
                object[] format = new object[parameters.Length];
                System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>();
                for (int i = 0; i < parameters.Length; i++)
                {
                    // The new number is args.Count taken before the Add, so the remaining non-null
                    // arguments are numbered 0, 1, 2 … with no gaps. Moving the Add above this
                    // line would shift every later placeholder by one.
                    format[i] = parameters[i] == null ? "NULL" : "{" + args.Count + "}";
                    if (parameters[i] != null) args.Add(parameters[i]);
                }
                // string.Format writes NULL in place of each null slot and re-emits "{n}" for the
                // others. The example command becomes "UPDATE t SET a={0}, b=NULL, c={1}". Any
                // literal brace in the command must already be doubled, and a placeholder beyond
                // the argument count raises a FormatException here.
                command = string.Format(command, format);
                // The base call now receives only the non-null values, in their original order,
                // matching the renumbered placeholders.
                parameters = args.ToArray();
            }
            // The base method runs the command with these arguments as parameters and returns the
            // number of rows affected.
            return base.ExecuteCommand(command, parameters);
        }

        // Runs the admin's query text on this context's connection and returns every result set.
        public DataSet SQLGenericQueryResults(string sQuery)
        {
            // Fill adds one DataTable per result set of the batch, named Table, Table1 and so on.
            // A query that returns no rows still gives a DataSet, which may hold empty tables or
            // none.
            DataSet ds = new DataSet();
            // The cast needs the context to be on a SqlConnection; with any other connection type
            // it throws an InvalidCastException. The query text is sent exactly as given, with no
            // parameters.
            using (SqlDataAdapter da = new SqlDataAdapter(sQuery, (SqlConnection)Connection))
            {
                // Fill opens the connection if it is closed and restores it afterwards, so this
                // can run between LINQ queries on the same context.
                da.Fill(ds);
            }
            return ds;
        }
    }

    /// <summary>
    /// uCompID is the key but is not database-generated, so an insert must set a new Guid; left as
    /// Guid.Empty it collides with any earlier row inserted the same way. Several tables below
    /// carry this Guid in their uCompID or uCompId columns.
    /// </summary>
    [Table(Name = "dbo.tblCompany")]
    public class tblCompany
    {
        [Column(IsPrimaryKey = true)] public Guid uCompID { get; set; }
        [Column] public string sCompanyId { get; set; }
        [Column] public string sCompanyName { get; set; }
        [Column] public int? IsEmailVerified { get; set; }
        [Column] public int? IsMobileVerified { get; set; }
    }

    [Table(Name = "dbo.tblCompanyAddress")]
    public class tblCompanyAddress
    {
        /// <summary>
        /// IsDbGenerated keys are left to the database on insert, and SubmitChanges writes the new
        /// value back into nId; the same holds for every such key in this file.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public string sOfficeNo { get; set; }
        [Column] public string sBuildingNo { get; set; }
        [Column] public string sBuildingName { get; set; }
        [Column] public string sArea { get; set; }
        [Column] public int? nCityID { get; set; }
        [Column] public int? nStateID { get; set; }
        [Column] public int? nCountryID { get; set; }
        [Column] public string sPIN { get; set; }
        [Column] public string Fid { get; set; }
        [Column] public string Mid { get; set; }
        [Column] public string CompanyType { get; set; }
        [Column] public string nCountryCode { get; set; }
    }

    /// <summary>
    /// nUserId is the id that clsfrmGroupPermissions passes to its rights queries, and a row whose
    /// sLoginId is "Administrator" gets every right there without any group lookup.
    /// </summary>
    [Table(Name = "dbo.tblUsers")]
    public class tblUser
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nUserId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public string sLoginId { get; set; }
        [Column] public string sPassword { get; set; }
        /// <summary>
        /// Despite its prefix, sUserTitle is mapped as a nullable int.
        /// </summary>
        [Column] public int? sUserTitle { get; set; }
        [Column] public string sUserFirstName { get; set; }
        [Column] public string sUserLastName { get; set; }
        [Column] public int? nScrQestionId { get; set; }
        [Column] public string sScrAnswer { get; set; }
        [Column] public int? nUserTypeId { get; set; }
        [Column] public string UserType { get; set; }
    }

    /// <summary>
    /// Contact details are stored as item/value rows per company: nItemID is the same column name
    /// as the key of tblItemMaster, and sItemValue holds the value as text.
    /// </summary>
    [Table(Name = "dbo.tblContactDetail")]
    public class tblContactDetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nContactDetailID { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public int nItemID { get; set; }
        [Column] public string sItemValue { get; set; }
    }

    [Table(Name = "dbo.tblItemMaster")]
    public class tblItemMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nItemID { get; set; }
        [Column] public string sItemName { get; set; }
    }

    /// <summary>
    /// Groups belong to a company through uCompID; users join them through tblUserGroups rows, each
    /// row pairing one nUserId with one nGroupId.
    /// </summary>
    [Table(Name = "dbo.tblGroups")]
    public class tblGroup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nGroupId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public string sGroupName { get; set; }
        [Column] public string sGroupDesc { get; set; }
    }

    [Table(Name = "dbo.tblUserGroups")]
    public class tblUserGroup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public int nUserId { get; set; }
        [Column] public int nGroupId { get; set; }
    }

    /// <summary>
    /// UserRights reads these rows for all the user's groups: any bDenied row gives 0 at once,
    /// otherwise any bAllow row gives 1, and no matching row gives 0.
    /// </summary>
    [Table(Name = "dbo.tblGroupSettingPermission")]
    public class tblGroupSettingPermission
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public int nGroupId { get; set; }
        [Column] public int nPermissionId { get; set; }
        [Column] public bool bAllow { get; set; }
        [Column] public bool bDenied { get; set; }
    }

    /// <summary>
    /// CompanyRights reads bRead and bWrite from these rows for the client and for nClientId 0,
    /// which stands for all clients. A bWrite row gives 1, otherwise a bRead row gives 0, and no
    /// row gives -1. The nPermissionId column is not used by that query.
    /// </summary>
    [Table(Name = "dbo.tblGroupClientPermission")]
    public class tblGroupClientPermission
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public int nClientId { get; set; }
        [Column] public int nGroupId { get; set; }
        [Column] public int nPermissionId { get; set; }
        [Column] public bool bRead { get; set; }
        [Column] public bool bWrite { get; set; }
    }

    [Table(Name = "dbo.tblSettingPermission")]
    public class tblSettingPermission
    {
        /// <summary>
        /// Only the key is mapped, so LINQ queries on this table cannot filter on sPermission,
        /// which UserRights matches in its SQL join.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nPermissionId { get; set; }
    }

    [Table(Name = "dbo.tblClientPermission")]
    public class tblClientPermission
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nPermissionId { get; set; }
    }

    [Table(Name = "dbo.tblMailConfig")]
    public class tblMailConfig
    {
        /// <summary>
        /// One mail server setting per company through uCompID. nSSLEnable is a nullable int rather
        /// than a bool, so callers compare its value.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public string sDispalyName { get; set; }
        [Column] public string sEmailAddress { get; set; }
        [Column] public string sMailServer { get; set; }
        [Column] public int? nOutPort { get; set; }
        [Column] public string sUserName { get; set; }
        [Column] public string sPassword { get; set; }
        [Column] public int? nSSLEnable { get; set; }
    }

    [Table(Name = "dbo.tblClientDetail")]
    public class tblClientDetail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public int nClientId { get; set; }
        [Column] public string sCompName { get; set; }
        [Column] public string sCinNumber { get; set; }
        /// <summary>
        /// nCountryCode is a non-nullable int here, while tblCompanyAddress maps a column of the
        /// same name as text.
        /// </summary>
        [Column] public int nCountryCode { get; set; }
        [Column] public int? nPId { get; set; }
    }

    [Table(Name = "dbo.tblTxCountryMaster")]
    public class tblTxCountryMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nCountryId { get; set; }
        [Column] public string sCountryName { get; set; }
    }

    [Table(Name = "dbo.tblTaxonomyMaster")]
    public class tblTaxonomyMaster
    {
        /// <summary>
        /// nStatus is a non-nullable int on the taxonomy, feature, plan and plan-to-company tables
        /// alike.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nTaxonomyID { get; set; }
        [Column] public string sTaxonomyShortName { get; set; }
        [Column] public string sTaxonomyFullName { get; set; }
        [Column] public DateTime dInsertDate { get; set; }
        [Column] public int nStatus { get; set; }
    }

    [Table(Name = "dbo.tblTaxonomyFeatureMaster")]
    public class tblTaxonomyFeatureMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nFeaturesID { get; set; }
        [Column] public string sFeaturesFullName { get; set; }
        [Column] public int? nTaxonomyID { get; set; }
        [Column] public DateTime dInsertDate { get; set; }
        [Column] public int nStatus { get; set; }
    }

    [Table(Name = "dbo.tblTaxonomyPlanMaster")]
    public class tblTaxonomyPlanMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nPlanID { get; set; }
        [Column] public string sPlanFullName { get; set; }
        [Column] public int? nTaxonomyID { get; set; }
        [Column] public DateTime dInsertDate { get; set; }
        [Column] public int nStatus { get; set; }
    }

    /// <summary>
    /// Each detail row pairs one plan (nPlanID) with one feature (nFeaturesID) and stores the
    /// plan's value for that feature as text in sPlanValue.
    /// </summary>
    [Table(Name = "dbo.tblTaxonomyPlanDetailMaster")]
    public class tblTaxonomyPlanDetailMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public int nPlanID { get; set; }
        [Column] public int nFeaturesID { get; set; }
        [Column] public string sPlanName { get; set; }
        [Column] public string sPlanValue { get; set; }
    }

    [Table(Name = "dbo.tblTaxonomyPlantoCompany")]
    public class tblTaxonomyPlantoCompany
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        /// <summary>
        /// Unlike most tables here, uCompID is nullable, so a plan row may be stored with no
        /// company.
        /// </summary>
        [Column] public Guid? uCompID { get; set; }
        [Column] public int nTaxonomyID { get; set; }
        [Column] public int nPlanID { get; set; }
        [Column] public DateTime dInsertDate { get; set; }
        [Column] public int nStatus { get; set; }
    }

    [Table(Name = "dbo.tblWhatIsNew")]
    public class tblWhatIsNew
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompId { get; set; }
        [Column] public int nUserId { get; set; }
        [Column] public int nStatus { get; set; }
    }

    [Table(Name = "dbo.tblDirectorMaster")]
    public class tblDirectorMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        /// <summary>
        /// uDID is a nullable Guid beside the generated nId, and a director row is scoped by
        /// company, user, client and sFinYear together.
        /// </summary>
        [Column] public Guid? uDID { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public int nUserId { get; set; }
        [Column] public int nClientId { get; set; }
        [Column] public string sFinYear { get; set; }
        [Column] public string DIN { get; set; }
        [Column] public string PAN { get; set; }
        [Column] public string DirectorFirstName { get; set; }
        [Column] public string DirectorMiddleName { get; set; }
        [Column] public string DirectorLastName { get; set; }
        /// <summary>
        /// DOB is nullable, so code that computes whole months from it, such as DateCalculator,
        /// must handle a missing date first.
        /// </summary>
        [Column] public DateTime? DOB { get; set; }
        [Column] public string Designation { get; set; }
        [Column] public string Qualification { get; set; }
    }

    [Table(Name = "dbo.tblAuditorMaster")]
    public class tblAuditorMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompId { get; set; }
        [Column] public int nUserId { get; set; }
        [Column] public string MembershipNo { get; set; }
        [Column] public string AuditorName { get; set; }
        [Column] public string NameOfAuditFirm { get; set; }
        [Column] public string FirmsRegistrationNumber { get; set; }
        [Column] public string PAN { get; set; }
        [Column] public string AddressAuditor { get; set; }
    }

    [Table(Name = "dbo.tblNewSignup")]
    public class tblNewSignup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompId { get; set; }
        [Column] public string CompanyName { get; set; }
        [Column] public string emailId { get; set; }
        [Column] public string FirstName { get; set; }
        [Column] public string LastName { get; set; }
        /// <summary>
        /// The phone-type fields and PinCode are nullable decimals, so leading zeros typed by a
        /// user are not kept.
        /// </summary>
        [Column] public decimal? MobileNumber { get; set; }
        [Column] public decimal? STDCode { get; set; }
        [Column] public decimal? PhoneNumber { get; set; }
        [Column] public string OfficeNumber { get; set; }
        [Column] public string BuildingNumber { get; set; }
        [Column] public string BuildingName { get; set; }
        [Column] public string Area { get; set; }
        [Column] public string sCountry { get; set; }
        [Column] public string sState { get; set; }
        [Column] public string sCity { get; set; }
        [Column] public decimal? PinCode { get; set; }
        [Column] public string SecurityQuestion { get; set; }
        [Column] public string Answer { get; set; }
        [Column] public string BusinessType { get; set; }
        [Column] public string PlanName { get; set; }
        [Column] public string sPassword { get; set; }
        [Column] public string ConfirmPassword { get; set; }
    }

    [Table(Name = "dbo.tblsignUpHistory")]
    public class tblsignUpHistory
    {
        /// <summary>
        /// RefSignUpId is a Guid key the caller must set; it is not generated, so two inserts that
        /// leave it as Guid.Empty collide on the primary key.
        /// </summary>
        [Column(IsPrimaryKey = true)] public Guid RefSignUpId { get; set; }
        [Column] public Guid CompanyId { get; set; }
        [Column] public Guid UserId { get; set; }
        [Column] public string Action { get; set; }
        [Column] public DateTime CurrentDate { get; set; }
        [Column] public int TSCount { get; set; }
    }

    [Table(Name = "dbo.tblPlanHistory")]
    public class tblPlanHistory
    {
        /// <summary>
        /// RefPlanId has the same rule as RefSignUpId: the caller supplies a new Guid for each
        /// history row.
        /// </summary>
        [Column(IsPrimaryKey = true)] public Guid RefPlanId { get; set; }
        [Column] public Guid CompanyId { get; set; }
        [Column] public Guid UserId { get; set; }
        [Column] public Guid EditById { get; set; }
        [Column] public string Action { get; set; }
        [Column] public DateTime CurrentDate { get; set; }
        [Column] public DateTime ExpiryDate { get; set; }
        [Column] public int? NoOfReturns { get; set; }
        /// <summary>
        /// NoOfReturns and NoOfSubUsers are nullable counts per plan change, while PlanId and
        /// Tcount are always set.
        /// </summary>
        [Column] public int? NoOfSubUsers { get; set; }
        [Column] public int PlanId { get; set; }
        [Column] public int Tcount { get; set; }
    }

    [Table(Name = "dbo.tblSignUpPlanChange")]
    public class tblSignUpPlanChange
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid CompanyId { get; set; }
        [Column] public int UserType { get; set; }
        /// <summary>
        /// KeysCurrent and KeysAfter hold the keys before and after the change as text; the payment
        /// fields next to them are non-nullable, so every row needs all of them.
        /// </summary>
        [Column] public string KeysCurrent { get; set; }
        [Column] public string KeysAfter { get; set; }
        [Column] public string ApprovedBy { get; set; }
        [Column] public int PaymentMode { get; set; }
        [Column] public int Chq_DD_Tra_No { get; set; }
        [Column] public DateTime ChequeDate { get; set; }
        [Column] public DateTime DateofTransaction { get; set; }
        [Column] public int Amount { get; set; }
        [Column] public DateTime RenewSubscriptionDate { get; set; }
    }

    [Table(Name = "dbo.tblRegistrationOnlineNEW")]
    public class tblRegistrationOnlineNEW
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompId { get; set; }
        [Column] public string PersonName { get; set; }
        [Column] public string CompanyName { get; set; }
        [Column] public int ProductId { get; set; }
        /// <summary>
        /// NoOfReturn and NoOfSubUsers are nullable; ProductId is always set.
        /// </summary>
        [Column] public int? NoOfReturn { get; set; }
        [Column] public int? NoOfSubUsers { get; set; }
    }

    [Table(Name = "dbo.tblFailedLoginCount")]
    public class tblFailedLoginCount
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        /// <summary>
        /// Because the property is a string mapped to an Int column, LINQ converts between text and
        /// number; text that is not a whole number fails when the query or SubmitChanges converts
        /// it.
        /// </summary>
        [Column(DbType = "Int")] public string nUserid { get; set; } // the callers keep the user id as text
        [Column] public string Loginip { get; set; }
        [Column] public int FailedCount { get; set; }
        /// <summary>
        /// FailedCount and the nullable times form a per-user, per-IP record: when the first
        /// failure happened, when the last one happened, and until when login stays blocked.
        /// </summary>
        [Column] public DateTime? FailedAttemptTimeFirst { get; set; }
        [Column] public DateTime? LastFailedAttemptTime { get; set; }
        [Column] public DateTime? ResetSessionTime { get; set; }
        [Column] public DateTime? LogoutTillTime { get; set; }
    }

    [Table(Name = "dbo.tblLoginHistory")]
    public class tblLoginHistory
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public int nUserId { get; set; }
        /// <summary>
        /// One row per login, storing the user's nUserId and the login time.
        /// </summary>
        [Column] public DateTime LoginTime { get; set; }
    }

    /// <summary>
    /// This class has no property on the context; query it with GetTable&lt;tblClientMaster&gt;().
    /// nClientId is its generated key, the same column name the director, rights and form tables
    /// use.
    /// </summary>
    [Table(Name = "dbo.tblClientMaster")]
    public class tblClientMaster
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nClientId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public string sClientCode { get; set; }
        [Column] public string sCIN { get; set; }
        [Column] public string sCompanyName { get; set; }
        [Column] public string sAddress1 { get; set; }
        [Column] public string sAddress2 { get; set; }
        [Column] public int? nCountryId { get; set; }
        [Column] public int? nStateId { get; set; }
        [Column] public string sCityName { get; set; }
        [Column] public int? nDistrictId { get; set; }
        [Column] public string sPinCode { get; set; }
        [Column] public string sEmailId { get; set; }
        [Column] public string sPermanentAccountNo { get; set; }
        [Column] public int nTaxonomyId { get; set; }
        [Column] public int nCompanyType { get; set; }
        [Column] public int? nTypeofCompany { get; set; }
        [Column] public int? nHavingShareCapital { get; set; }
        [Column] public int? nClassofCompany { get; set; }
        [Column] public DateTime? dDateofIncorporation { get; set; }
        [Column] public int? nPropercase { get; set; }
        /// <summary>
        /// uInsertBy is an int, not a Guid like the uCompID column beside it.
        /// </summary>
        [Column] public int uInsertBy { get; set; }
        [Column] public DateTime dInsertDate { get; set; }
        [Column] public int nStatus { get; set; }
    }

    /// <summary>
    /// This class has no table property either; it stores a company name, logo file name and
    /// message per company.
    /// </summary>
    [Table(Name = "dbo.tblAdvertise")]
    public class tblAdvertise
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public string sCompanyName { get; set; }
        [Column] public string sLogoName { get; set; }
        [Column] public string sCompanyMess { get; set; }
    }

    /// <summary>
    /// DateOfEndOfReportingPeriod is nullable, so a saved form need not carry a reporting period
    /// end.
    /// </summary>
    [Table(Name = "dbo.tblSY400100")]
    public class tblSY400100
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public int nClientId { get; set; }
        [Column] public string sFinYear { get; set; }
        [Column] public DateTime? DateOfEndOfReportingPeriod { get; set; }
    }

    /// <summary>
    /// The table name is plural while the class name is singular; only the Table attribute sets the
    /// name used in SQL. nIsConsolidate is part of each row's scope next to company, client and
    /// financial year.
    /// </summary>
    [Table(Name = "dbo.tblMCA401000_DetailsOfRelatedPartyTransactions")]
    public class tblMCA401000_DetailsOfRelatedPartyTransaction
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public int nClientId { get; set; }
        [Column] public int nIsConsolidate { get; set; }
        [Column] public string sFinYear { get; set; }
        [Column] public int uInsertBy { get; set; }
        [Column] public DateTime dInsertDate { get; set; }
        [Column] public string NameOfRelatedParty { get; set; }
        [Column] public string CINOfRelatedParty { get; set; }
        [Column] public string CountryOfIncorporationOrResidenceOfRelatedParty { get; set; }
        [Column] public string PermanentAccountNumberOfRelatedParty { get; set; }
        [Column] public string DescriptionOfNatureOfRelatedPartyRelationship { get; set; }
        /// <summary>
        /// The three amounts are nullable decimals, so a blank amount is stored as NULL rather than
        /// zero.
        /// </summary>
        [Column] public decimal? OutstandingBalancesForRelatedPartyTransaction { get; set; }
        [Column] public decimal? ProvisionsForDoubtfulDebtsRelatedToOutstandingBalancesOfRelatedPartyTransaction { get; set; }
        [Column] public decimal? ExpenseRecognisedDuringPeriodForBadAndDoubtfulDebtsForRelatedPartyTransaction { get; set; }
        [Column] public string IdentificationNumberOfForeignRelatedPartyInCountryOfIncorporationOrResidence { get; set; }
        [Column] public string NatureOfIssuingAuthorityInCountryOfIncorporationOrResidence { get; set; }
        [Column] public string ExplanationOfTermsAndConditionsOfOutstandingBalancesForRelatedPartyTransaction { get; set; }
        [Column] public string ExplanationOfDetailsOfGuaranteesGivenOrReceivedOfOutstandingBalancesForRelatedPartyTransaction { get; set; }
    }

    [Table(Name = "dbo.tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions")]
    public class tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int nId { get; set; }
        /// <summary>
        /// nMasterId is the only link to a parent row, and no Association attribute is declared, so
        /// queries that pair these rows with the related-party rows must join on it by hand.
        /// </summary>
        [Column] public int nMasterId { get; set; }
        [Column] public Guid uCompID { get; set; }
        [Column] public int nClientId { get; set; }
        [Column] public string DescriptionOfRelatedPartyTransaction { get; set; }
        [Column] public decimal? AmountOfRelatedPartyTransaction { get; set; }
    }
}
