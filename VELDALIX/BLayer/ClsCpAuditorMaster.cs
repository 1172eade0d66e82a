namespace BLayer
{
    /// <summary>An auditor as an XBRL import reads him from an auditors tuple, for the auditor master (tblAuditorMaster).</summary>
    public class ClsCpAuditorMaster
    {
        public System.Guid uCompId { get; set; }
        public int nUserId { get; set; }
        public string MembershipNo { get; set; }
        public string AuditorName { get; set; }
        public string NameOfAuditFirm { get; set; }
        public string AddressAuditor { get; set; }
        public string PAN { get; set; }
    }
}
