// The site's global resources (App_GlobalResources ValidationMsg and Message): the messages the pages show.
namespace Resources
{
    /// <summary>
    /// Each property returns fixed English text on every read, so every page reading it gets the
    /// same message, and a change here applies everywhere it is read.
    /// </summary>
    public static class ValidationMsg
    {
        public static string Save { get { return "Record saved successfully."; } }
        public static string Update { get { return "Record updated successfully."; } }
        public static string Delete { get { return "Record deleted successfully."; } }
        public static string AlreadyExist { get { return "Record already exists."; } }
        public static string SelectClientNotDelete { get { return "The selected company is in use and cannot be deleted."; } }
        public static string EnterCinNumber { get { return "Please enter the CIN."; } }
        /// <summary>
        /// This is only the text; whoever shows it must check the rule of one holding company.
        /// </summary>
        public static string AllowOnlyOne { get { return "Only one holding company is allowed."; } }
        public static string Mergesuccessfully { get { return "Data merged successfully."; } }
        public static string Mergeerror { get { return "Error while merging data."; } }
    }

    /// <summary>
    /// Save repeats ValidationMsg.Save word for word, and editing one leaves the other as it is, so
    /// both need the same edit to keep pages consistent.
    /// </summary>
    public static class Message
    {
        public static string Save { get { return "Record saved successfully."; } }
        public static string UserExists { get { return "User already exists."; } }
        public static string UserAvailable { get { return "User ID is available."; } }
        public static string LoginFail { get { return "Invalid user ID or password."; } }
        public static string GroupExist { get { return "Group already exists."; } }
        public static string CompanyCodeExists { get { return "Company code already exists."; } }
        public static string CompanyCodeAvailable { get { return "Company code is available."; } }
        /// <summary>
        /// This is a general in-use text, unlike ValidationMsg.SelectClientNotDelete, which names
        /// the company as what cannot be deleted.
        /// </summary>
        public static string AlreadyUsed { get { return "It is in use and cannot be deleted."; } }
    }
}
