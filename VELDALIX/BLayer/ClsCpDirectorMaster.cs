namespace BLayer
{
    /// <summary>A director as an XBRL import reads him from a director tuple, for the director master (tblDirectorMaster).</summary>
    public class ClsCpDirectorMaster
    {
        public System.Guid uCompId { get; set; }
        public int nClientId { get; set; }
        public int nUserId { get; set; }
        public string DIN { get; set; }
        public string DirectorFN { get; set; }
        public string DirectorMN { get; set; }
        public string DirectorLN { get; set; }
        public System.DateTime DOB { get; set; }
        public string Designation { get; set; }
        public string Qualification { get; set; }
    }
}
