using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using DbLayer;


namespace BLayer
{
    /// <summary>
    /// Business logic for company sign-up, login checks, password recovery and contact lookups. All
    /// members share one LINQ to SQL context held in DCDC, so entities fetched through one instance
    /// stay tracked there until Update or another SubmitChanges writes them.
    /// </summary>
    public class clsFrmSignUp
    {
        /// <summary>
        /// One data context per instance. Getters such as getCompany, getCompanyAddress and getUser
        /// return tracked entities; edit those entities and then call Update on the same instance
        /// to persist the edits. The catch blocks in Save1415 and Save replace this field, which
        /// drops any tracked changes.
        /// </summary>
        private DataClasses1DataContext DCDC = new DataClasses1DataContext();
        /// <summary>
        /// Builds the row entities (company, address, login, contact) from the sign-up form
        /// properties.
        /// </summary>
        private clsPropertiesFunction clsPropFunc = new clsPropertiesFunction();

        /// <summary>
        /// Same insert sequence as Save, but it marks e-mail and mobile as verified, reports the
        /// new company key, and returns false instead of rethrowing. Each SubmitChanges commits on
        /// its own, so a failure midway leaves earlier rows in the database until the catch block
        /// removes them.
        /// </summary>
        public bool Save1415(clsCPfrmSignUp Prop, out Guid ucompid)
        {
            ucompid = Guid.Empty;
            try
            {
                tblCompany pform = clsPropFunc.getPropCompanyform(Prop);
                pform.IsEmailVerified = 1;
                pform.IsMobileVerified = 1;
                // Read from the entity before it is submitted, so this is whatever value the
                // mapper put in uCompID.
                ucompid = pform.uCompID;
                DCDC.tblCompanies.InsertOnSubmit(pform);
                DCDC.SubmitChanges();

                DCDC.tblCompanyAddresses.InsertOnSubmit(clsPropFunc.getPropCompanyAddressform(Prop, pform));
                DCDC.SubmitChanges();

                DCDC.tblUsers.InsertOnSubmit(clsPropFunc.getPropLoginForm(Prop, pform));
                DCDC.SubmitChanges();

                // Four contact rows follow, labelled "Email", "Phone", "Mobile" and "stdCode".
                // These are the same labels that getMobile and CheckValidUserforForgetPassword
                // compare against tblItemMasters.sItemName.
                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "Email", Prop.sEmail));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "Phone", Prop.sPhone));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "Mobile", Prop.sMobile));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "stdCode", Prop.STDCode));
                DCDC.SubmitChanges();
                return true;
            }
            catch
            {
                // A fresh context discards the failed pending inserts, so the cleanup below does
                // not try to submit them again.
                DCDC = new DataClasses1DataContext();
                // The committed company is found again by the company code in Prop, not by the
                // key. If the company insert itself failed, nothing is found and only false is
                // returned.
                var COMPANY = DCDC.tblCompanies.SingleOrDefault(e => e.sCompanyId == Prop.sCompanyId);
                if (COMPANY != null)
                {
                    // Rows that refer to the company (contacts, address, users) are deleted before
                    // the company row itself.
                    var Contact = DCDC.tblContactDetails.Where(e => e.uCompID == COMPANY.uCompID);

                    if (Contact != null)
                    {
                        DCDC.tblContactDetails.DeleteAllOnSubmit(Contact);
                        DCDC.SubmitChanges();
                    }


                    var Address = DCDC.tblCompanyAddresses.SingleOrDefault(e => e.uCompID == COMPANY.uCompID);

                    if (Address != null)
                    {
                        DCDC.tblCompanyAddresses.DeleteOnSubmit(Address);
                        DCDC.SubmitChanges();
                    }

                    // Users and the company are removed in a single final submit. An exception
                    // thrown here escapes the catch block, so the caller sees that exception
                    // instead of the false result.
                    DCDC.tblUsers.DeleteAllOnSubmit(DCDC.tblUsers.Where(e => e.uCompID == COMPANY.uCompID));
                    DCDC.tblCompanies.DeleteOnSubmit(COMPANY);
                    DCDC.SubmitChanges();

                }
                return false;
            }
        }
        /// <summary>
        /// Same insert sequence and cleanup as Save1415, without the verification flags. After
        /// cleanup it rethrows the original exception with `throw;`, which keeps the stack trace.
        /// </summary>
        public void Save(clsCPfrmSignUp Prop)
        {
            try
            {
                tblCompany pform = clsPropFunc.getPropCompanyform(Prop);
                DCDC.tblCompanies.InsertOnSubmit(pform);
                DCDC.SubmitChanges();

                DCDC.tblCompanyAddresses.InsertOnSubmit(clsPropFunc.getPropCompanyAddressform(Prop, pform));
                DCDC.SubmitChanges();

                DCDC.tblUsers.InsertOnSubmit(clsPropFunc.getPropLoginForm(Prop, pform));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "Email", Prop.sEmail));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "Phone", Prop.sPhone));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "Mobile", Prop.sMobile));
                DCDC.SubmitChanges();

                DCDC.tblContactDetails.InsertOnSubmit(clsPropFunc.getPropContactDetails(pform, "stdCode", Prop.STDCode));
                DCDC.SubmitChanges();
            }
            catch
            {
                DCDC = new DataClasses1DataContext();
                var COMPANY = DCDC.tblCompanies.SingleOrDefault(e => e.sCompanyId == Prop.sCompanyId);
                if (COMPANY != null)
                {
                    var Contact = DCDC.tblContactDetails.Where(e => e.uCompID == COMPANY.uCompID);

                    if (Contact != null)
                    {
                        DCDC.tblContactDetails.DeleteAllOnSubmit(Contact);
                        DCDC.SubmitChanges();
                    }


                    var Address = DCDC.tblCompanyAddresses.SingleOrDefault(e => e.uCompID == COMPANY.uCompID);

                    if (Address != null)
                    {
                        DCDC.tblCompanyAddresses.DeleteOnSubmit(Address);
                        DCDC.SubmitChanges();
                    }

                    DCDC.tblUsers.DeleteAllOnSubmit(DCDC.tblUsers.Where(e => e.uCompID == COMPANY.uCompID));
                    DCDC.tblCompanies.DeleteOnSubmit(COMPANY);
                    DCDC.SubmitChanges();

                }
                throw;
            }
        }
        /// <summary>
        /// Commits whatever changes DCDC is tracking, which is typically edits made to entities
        /// that were returned by this instance's getters.
        /// </summary>
        public void Update()
        {
            DCDC.SubmitChanges();
        }

        /// <summary>
        /// Matches sItemValue on any contact row whatever its item type, so an e-mail stored as a
        /// phone value would also count.
        /// </summary>
        public bool IsExistEmailId(string mId)
        {
            return DCDC.tblContactDetails.Any(e => e.sItemValue == mId);
        }
        /// <summary>
        /// Runs the same query as IsExistEmailId: any contact value equal to mNo returns true.
        /// </summary>
        public bool IsExistMobileno(string mNo)
        {
            return DCDC.tblContactDetails.Any(e => e.sItemValue == mNo);
        }
        public tblContactDetail GetContact(int ID)
        {
            return DCDC.tblContactDetails.SingleOrDefault(e => e.nContactDetailID == ID);
        }
        public tblCompany getCompany(Guid CompanyId)
        {
            return DCDC.tblCompanies.SingleOrDefault(e => e.uCompID == CompanyId);
        }
        public tblCompanyAddress getCompanyAddress(Guid CompanyId)
        {
            return DCDC.tblCompanyAddresses.SingleOrDefault(e => e.uCompID == CompanyId);
        }
        /// <summary>
        /// Returns only the company's login whose sLoginId is "Administrator", or null if there is
        /// none.
        /// </summary>
        public tblUser getUser(Guid CompanyId)
        {
            return DCDC.tblUsers.SingleOrDefault(e => e.uCompID == CompanyId && e.sLoginId == "Administrator");
        }
        /// <summary>
        /// The join keeps only contacts whose item id exists in tblItemMasters and equals ID. The
        /// query is deferred: it runs against DCDC only when the caller enumerates it.
        /// </summary>
        public IEnumerable<tblContactDetail> GetContactDetails(Guid CompanyId, int ID)
        {
            var tblContactNumbers = (from Contact in DCDC.tblContactDetails
                                     join Item in DCDC.tblItemMasters on Contact.nItemID equals Item.nItemID
                                     where Contact.uCompID == CompanyId && Item.nItemID == ID
                                     select Contact);
            return tblContactNumbers;


        }
        /// <summary>
        /// True means the company code is already taken.
        /// </summary>
        public bool CheckAvailability(string cId)
        {
            return DCDC.tblCompanies.Any(e => e.sCompanyId == cId);
        }
        public bool CheckAvailabilityForEVROTEC(string sFid, string sMid)
        {
            return DCDC.tblCompanyAddresses.Any(e => e.Fid == sFid && e.Mid == sMid);
        }
        /// <summary>
        /// Sets a new random password on the given login of a company and returns the plain text.
        /// An unknown company code returns "".
        /// </summary>
        public string ResetPassword(string sCID, string sLoginId)
        {
            var CM = DCDC.tblCompanies.SingleOrDefault(e => e.sCompanyId == sCID);

            if (CM != null)
            {
                string sPassword = string.Empty, sPasswordEncrypt = string.Empty; byte[] bRandom = new byte[8];
                using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider()) { rng.GetBytes(bRandom); }
                // Eight random bytes become sixteen lowercase hex characters. For example, bytes
                // 1F A0 … give "1F-A0-…", and removing the dashes and lowercasing gives "1fa0…".
                sPassword = BitConverter.ToString(bRandom).Replace("-", "").ToLower();
                // In SAAS mode the stored value is the encrypted form. Otherwise the stored value
                // is the same text that is returned.
                if (clsVersion.IsSAAS())
                {
                    sPasswordEncrypt = clsAdminUsers.PasswordEncrypt(sPassword);
                }
                else
                {
                    sPasswordEncrypt = sPassword;
                }
                var User = DCDC.tblUsers.SingleOrDefault(e => e.uCompID == new Guid(CM.uCompID.ToString()) && e.sLoginId == sLoginId);
                User.sPassword = sPasswordEncrypt;
                DCDC.SubmitChanges();
                return sPassword;
            }
            return "";
        }
        /// <summary>
        /// Counts company/user join rows that match the company code, login and stored password
        /// value exactly.
        /// </summary>
        public bool CheckValidUserforLogin(string CId, string Username, string Pasw)
        {
            var join = from tbl in DCDC.tblCompanies
                       join tbl1 in DCDC.tblUsers
                       on tbl.uCompID equals tbl1.uCompID
                       where tbl.sCompanyId == CId && tbl1.sLoginId == Username && tbl1.sPassword == Pasw
                       select tbl;
            if (join.Count() > 0)
            {
                return true;
            }

            return false;
        }
        public bool CheckValidUserforLogin(string CId, string Username, string Pasw, string CompanyType)
        {
            // Because && short-circuits, getCompanyId is called only after the credentials match.
            // The address row must then also carry the given CompanyType.
            return CheckValidUserforLogin(CId, Username, Pasw) && DCDC.tblCompanyAddresses.Any(e => e.uCompID == new Guid(getCompanyId(CId)) && e.CompanyType == CompanyType);
        }
        /// <summary>
        /// Returns the stored sPassword value for a login whose security question id and answer
        /// match, or null when nothing matches. Convert.ToInt16 throws on non-numeric text or
        /// values outside the Int16 range.
        /// </summary>
        public string getPassword(string CId, string Username, string quest, string ans)
        {
            IQueryable<string> join;
            string pass = string.Empty;
            join = from tbl in DCDC.tblCompanies
                   join tbl1 in DCDC.tblUsers
                   on tbl.uCompID equals tbl1.uCompID
                   where tbl.sCompanyId == CId && tbl1.sLoginId == Username
                   && tbl1.nScrQestionId == Convert.ToInt16(quest) && tbl1.sScrAnswer == ans
                   select tbl1.sPassword;


            return join.SingleOrDefault();
        }
        /// <summary>
        /// True when the company id, login, security question and answer match one user and the
        /// e-mail is the company's registered "Email" contact.
        /// </summary>
        public bool CheckValidUserforForgetPassword(string CId, string Username, string quest, string ans, string email)
        {
            // Parsed before the query, so a non-numeric question id throws FormatException here
            // rather than while the query runs.
            int nQuest = Convert.ToInt32(quest);
            var user = from tbl in DCDC.tblCompanies
                       join tbl1 in DCDC.tblUsers on tbl.uCompID equals tbl1.uCompID
                       join tbl2 in DCDC.tblContactDetails on tbl.uCompID equals tbl2.uCompID
                       join tbl3 in DCDC.tblItemMasters on tbl2.nItemID equals tbl3.nItemID
                       where tbl.sCompanyId == CId && tbl1.sLoginId == Username
                       && tbl1.nScrQestionId == nQuest && tbl1.sScrAnswer == ans
                       && tbl3.sItemName == "Email" && tbl2.sItemValue == email
                       select tbl1;
            // With the two extra joins, one user can produce several rows, so any count above zero
            // means valid.
            return user.Count() > 0;
        }
        /// <summary>
        /// Turns a company code into the text form of its uCompID. Guid is a value type, so an
        /// unknown code gives Guid.Empty's text rather than null.
        /// </summary>
        public string getCompanyId(string CId)
        {
            return DCDC.tblCompanies.Where(tbl => tbl.sCompanyId == CId).Select(tbl => tbl.uCompID).SingleOrDefault().ToString();
        }
        /// <summary>
        /// Returns nUserId as text. SingleOrDefault throws if more than one user matches the
        /// company code and login.
        /// </summary>
        public string getUserId(string CompId, string Uid)
        {
            var temp = from tbl in DCDC.tblUsers
                       join tbl1 in DCDC.tblCompanies
                       on tbl.uCompID equals tbl1.uCompID
                       where tbl1.sCompanyId == CompId && tbl.sLoginId == Uid
                       select tbl.nUserId;
            return temp.SingleOrDefault().ToString();
        }
        public string GetLoginId(int Id)
        {
            return DCDC.tblUsers.SingleOrDefault(e => e.nUserId == Id).sLoginId;
        }
        /// <summary>
        /// Reverse of getCompanyId: converts a uCompID in text form back to the company code. new
        /// Guid throws FormatException when CId is not valid GUID text.
        /// </summary>
        public string getCompany(string CId)
        {
            return DCDC.tblCompanies.Where(tbl => tbl.uCompID == new Guid(CId)).Select(tbl => tbl.sCompanyId).SingleOrDefault().ToString();
        }
        public string getCompanyName(string CId)
        {
            return DCDC.tblCompanies.Where(tbl => tbl.uCompID == new Guid(CId)).Select(tbl => tbl.sCompanyName).SingleOrDefault().ToString();
        }
        /// <summary>
        /// Returns a deferred query of key/name pairs typed as object. It runs when the caller
        /// enumerates or binds it.
        /// </summary>
        public object getCompanyList()
        {
            return from tbl in DCDC.tblCompanies select (new { uCompID = tbl.uCompID, sCompanyName = tbl.sCompanyName });
        }
        /// <summary>
        /// Returns a display name: "Administrator" for the administrator login, otherwise "first
        /// last". UId is parsed as an int.
        /// </summary>
        public string getUser(string CId, string UId)
        {
            string userName = string.Empty;
            tblUser Obj = DCDC.tblUsers.SingleOrDefault(e => e.uCompID == new Guid(CId) && e.nUserId == Convert.ToInt32(UId));
            if (Obj != null)
            {
                if (Obj.sLoginId == "Administrator")
                {
                    userName = "Administrator";
                }
                else
                {
                    userName = Obj.sUserFirstName + " " + Obj.sUserLastName;
                }


            }
            else
            {
                // A missing user also shows as "Administrator".
                userName = "Administrator";
            }
            return userName;
        }
        public class Name
        {
            public string UName { get; set; }
        }

        /// <summary>
        /// Mobile is the item name to look up, not a number. For example, getMobile("C01",
        /// "Mobile") returns the first value stored under "Mobile" for company C01, and "" when the
        /// company or item is not found.
        /// </summary>
        public string getMobile(string CId, string Mobile)
        {
            string FirstMobileNumber = "";

            IQueryable<MobileNumber> MobileNumberList;
            var COMPANY = DCDC.tblCompanies.SingleOrDefault(e => e.sCompanyId == CId);

            if (COMPANY != null)
            {
                var tblContactNumbers = (from tbl in DCDC.tblContactDetails
                                         join tbl1 in DCDC.tblItemMasters on tbl.nItemID equals tbl1.nItemID
                                         where tbl.uCompID == COMPANY.uCompID && tbl1.sItemName == Mobile
                                         select new MobileNumber()
                                         {
                                             sMobileNumber = tbl.sItemValue.ToString()
                                         });

                MobileNumberList = tblContactNumbers;

                // The query has no ordering, so which row comes first when there are several is
                // not fixed. The loop keeps that first row and stops.
                foreach (MobileNumber sResult in MobileNumberList)
                {
                    FirstMobileNumber = sResult.sMobileNumber;
                    break;
                }
            }

            return FirstMobileNumber;

        }

    }
}
