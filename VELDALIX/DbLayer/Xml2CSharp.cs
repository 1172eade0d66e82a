/*
 * Maps two database objects onto plain C# classes for LINQ to SQL: a client view,
 * dbo.vwClientMaster, and a table, dbo.tblVersion. LINQ to SQL builds each object with the
 * parameterless constructor and writes column values straight into the private fields named in
 * each Storage setting, so the property setters run only when other code assigns them. Every
 * setter compares the new value with the stored one and writes only when they differ; neither
 * class raises change notifications. The two classes share no state, and nothing here needs calls
 * in a set order.
 */
namespace DbLayer{
        /// <summary>
        /// Read-only shape of one row of the client view: lookup ids sit next to their display
        /// names, such as nCountryId with sCountryName. No column is marked IsPrimaryKey, so LINQ
        /// to SQL gives these objects no identity and refuses to insert, update or delete them
        /// through a Table of this type.
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwClientMaster")]
        public class vwClientMaster
        {
        
        /// <summary>
        /// Nullable because the BigInt column is not declared NOT NULL; a NULL in the row arrives
        /// here as a Nullable with no value.
        /// </summary>
        private System.Nullable<long> _SNO;
        
        private int _nClientId;
        
        private System.Guid _uCompID;
        
        private string _sClientCode;
        
        private string _sCIN;
        
        private string _sCompanyName;
        
        private string _sAddress1;
        
        private string _sAddress2;
        
        private System.Nullable<int> _nCountryId;
        
        private string _sCountryName;
        
        private System.Nullable<int> _nDistrictId;
        
        private string _sDisName;
        
        private System.Nullable<int> _nStateId;
        
        private string _sStateName;
        
        private string _sCityName;
        
        private string _sPinCode;
        
        private string _sEmailId;
        
        private string _sPermanentAccountNo;
        
        private int _nTaxonomyId;
        
        private int _nCompanyType;
        
        private System.Nullable<int> _nTypeofCompany;
        
        private System.Nullable<int> _nHavingShareCapital;
        
        private System.Nullable<int> _nClassofCompany;
        
        private int _uInsertBy;
        
        private System.DateTime _dInsertDate;
        
        private int _nStatus;
        
        private string _TaxonomyType;
        
        private string _CompanyType;
        
        private string _TypeOfCompany;
        
        private string _HavingShareCapital;
        
        private string _ClassofCompany;
        
        private string _FullAddress;
        
        private System.Nullable<System.DateTime> _dDateofIncorporation;
        
        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to build rows; fields stay at their
        /// C# defaults until the mapper fills them.
        /// </summary>
        public vwClientMaster()
        {
        }
        
        /// <summary>
        /// Storage names the backing field, so the mapper reads and writes _SNO directly and does
        /// not go through this property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SNO", DbType="BigInt")]
        public System.Nullable<long> SNO
        {
            get
            {
                return this._SNO;
            }
            set
            {
                // Nullable comparison is lifted: null against null counts as equal and skips the
                // write, while null against 5 counts as different and stores 5.
                if ((this._SNO != value))
                {
                    this._SNO = value;
                }
            }
        }
        
        /// <summary>
        /// Int NOT NULL maps to a plain int, so an object built in code without setting it holds 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nClientId", DbType="Int NOT NULL")]
        public int nClientId
        {
            get
            {
                return this._nClientId;
            }
            set
            {
                if ((this._nClientId != value))
                {
                    this._nClientId = value;
                }
            }
        }
        
        /// <summary>
        /// An unset Guid field holds Guid.Empty, because a NOT NULL uniqueidentifier maps to a
        /// non-nullable Guid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uCompID", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid uCompID
        {
            get
            {
                return this._uCompID;
            }
            set
            {
                if ((this._uCompID != value))
                {
                    this._uCompID = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false only tells LINQ to SQL that the column holds no NULLs; the C# string can
        /// still be set to null, because the setter does not check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sClientCode", DbType="NVarChar(75) NOT NULL", CanBeNull=false)]
        public string sClientCode
        {
            get
            {
                return this._sClientCode;
            }
            set
            {
                // For strings, != compares contents rather than references, so assigning an equal
                // copy of the text leaves the field untouched.
                if ((this._sClientCode != value))
                {
                    this._sClientCode = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar columns hold non-Unicode text, unlike the NVarChar columns around it; the DbType
        /// text describes the column and is not checked on assignment.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sCIN", DbType="VarChar(21)")]
        public string sCIN
        {
            get
            {
                return this._sCIN;
            }
            set
            {
                if ((this._sCIN != value))
                {
                    this._sCIN = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sCompanyName", DbType="NVarChar(100)")]
        public string sCompanyName
        {
            get
            {
                return this._sCompanyName;
            }
            set
            {
                if ((this._sCompanyName != value))
                {
                    this._sCompanyName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sAddress1", DbType="NVarChar(75)")]
        public string sAddress1
        {
            get
            {
                return this._sAddress1;
            }
            set
            {
                if ((this._sAddress1 != value))
                {
                    this._sAddress1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sAddress2", DbType="NVarChar(75)")]
        public string sAddress2
        {
            get
            {
                return this._sAddress2;
            }
            set
            {
                if ((this._sAddress2 != value))
                {
                    this._sAddress2 = value;
                }
            }
        }
        
        /// <summary>
        /// Every id column that is nullable in the view maps to Nullable&lt;int&gt;, while its name
        /// column (sCountryName here) is declared NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCountryId", DbType="Int")]
        public System.Nullable<int> nCountryId
        {
            get
            {
                return this._nCountryId;
            }
            set
            {
                if ((this._nCountryId != value))
                {
                    this._nCountryId = value;
                }
            }
        }
        
        /// <summary>
        /// Declared NOT NULL and CanBeNull=false, so the mapping expects a name on every row even
        /// when nCountryId has no value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sCountryName", DbType="VarChar(75) NOT NULL", CanBeNull=false)]
        public string sCountryName
        {
            get
            {
                return this._sCountryName;
            }
            set
            {
                if ((this._sCountryName != value))
                {
                    this._sCountryName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDistrictId", DbType="Int")]
        public System.Nullable<int> nDistrictId
        {
            get
            {
                return this._nDistrictId;
            }
            set
            {
                if ((this._nDistrictId != value))
                {
                    this._nDistrictId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sDisName", DbType="VarChar(75) NOT NULL", CanBeNull=false)]
        public string sDisName
        {
            get
            {
                return this._sDisName;
            }
            set
            {
                if ((this._sDisName != value))
                {
                    this._sDisName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStateId", DbType="Int")]
        public System.Nullable<int> nStateId
        {
            get
            {
                return this._nStateId;
            }
            set
            {
                if ((this._nStateId != value))
                {
                    this._nStateId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sStateName", DbType="VarChar(75) NOT NULL", CanBeNull=false)]
        public string sStateName
        {
            get
            {
                return this._sStateName;
            }
            set
            {
                if ((this._sStateName != value))
                {
                    this._sStateName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sCityName", DbType="NVarChar(75)")]
        public string sCityName
        {
            get
            {
                return this._sCityName;
            }
            set
            {
                if ((this._sCityName != value))
                {
                    this._sCityName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sPinCode", DbType="NVarChar(75)")]
        public string sPinCode
        {
            get
            {
                return this._sPinCode;
            }
            set
            {
                if ((this._sPinCode != value))
                {
                    this._sPinCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sEmailId", DbType="NVarChar(75)")]
        public string sEmailId
        {
            get
            {
                return this._sEmailId;
            }
            set
            {
                if ((this._sEmailId != value))
                {
                    this._sEmailId = value;
                }
            }
        }
        
        /// <summary>
        /// The NVarChar(10) length is not enforced here: the setter stores a longer string as
        /// given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sPermanentAccountNo", DbType="NVarChar(10)")]
        public string sPermanentAccountNo
        {
            get
            {
                return this._sPermanentAccountNo;
            }
            set
            {
                if ((this._sPermanentAccountNo != value))
                {
                    this._sPermanentAccountNo = value;
                }
            }
        }
        
        /// <summary>
        /// The NOT NULL int columns (nTaxonomyId, nCompanyType, uInsertBy, nStatus) come paired
        /// with NOT NULL text columns further down, such as TaxonomyType and CompanyType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTaxonomyId", DbType="Int NOT NULL")]
        public int nTaxonomyId
        {
            get
            {
                return this._nTaxonomyId;
            }
            set
            {
                if ((this._nTaxonomyId != value))
                {
                    this._nTaxonomyId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCompanyType", DbType="Int NOT NULL")]
        public int nCompanyType
        {
            get
            {
                return this._nCompanyType;
            }
            set
            {
                if ((this._nCompanyType != value))
                {
                    this._nCompanyType = value;
                }
            }
        }
        
        /// <summary>
        /// The three nullable int codes here have matching nullable text columns (TypeOfCompany,
        /// HavingShareCapital, ClassofCompany), so a row may carry neither code nor text for them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeofCompany", DbType="Int")]
        public System.Nullable<int> nTypeofCompany
        {
            get
            {
                return this._nTypeofCompany;
            }
            set
            {
                if ((this._nTypeofCompany != value))
                {
                    this._nTypeofCompany = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nHavingShareCapital", DbType="Int")]
        public System.Nullable<int> nHavingShareCapital
        {
            get
            {
                return this._nHavingShareCapital;
            }
            set
            {
                if ((this._nHavingShareCapital != value))
                {
                    this._nHavingShareCapital = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nClassofCompany", DbType="Int")]
        public System.Nullable<int> nClassofCompany
        {
            get
            {
                return this._nClassofCompany;
            }
            set
            {
                if ((this._nClassofCompany != value))
                {
                    this._nClassofCompany = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uInsertBy", DbType="Int NOT NULL")]
        public int uInsertBy
        {
            get
            {
                return this._uInsertBy;
            }
            set
            {
                if ((this._uInsertBy != value))
                {
                    this._uInsertBy = value;
                }
            }
        }
        
        /// <summary>
        /// A never-set DateTime holds DateTime.MinValue (year 1), which lies below the lower bound
        /// of the SQL DateTime type (year 1753).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dInsertDate", DbType="DateTime NOT NULL")]
        public System.DateTime dInsertDate
        {
            get
            {
                return this._dInsertDate;
            }
            set
            {
                // DateTime != compares ticks only, so two values with the same ticks but different
                // Kind count as equal and the write is skipped.
                if ((this._dInsertDate != value))
                {
                    this._dInsertDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStatus", DbType="Int NOT NULL")]
        public int nStatus
        {
            get
            {
                return this._nStatus;
            }
            set
            {
                if ((this._nStatus != value))
                {
                    this._nStatus = value;
                }
            }
        }
        
        /// <summary>
        /// TaxonomyType and CompanyType are NOT NULL like the int columns nTaxonomyId and
        /// nCompanyType above them, while the text columns after them may be NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxonomyType", DbType="VarChar(75) NOT NULL", CanBeNull=false)]
        public string TaxonomyType
        {
            get
            {
                return this._TaxonomyType;
            }
            set
            {
                if ((this._TaxonomyType != value))
                {
                    this._TaxonomyType = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyType", DbType="VarChar(75) NOT NULL", CanBeNull=false)]
        public string CompanyType
        {
            get
            {
                return this._CompanyType;
            }
            set
            {
                if ((this._CompanyType != value))
                {
                    this._CompanyType = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeOfCompany", DbType="VarChar(75)")]
        public string TypeOfCompany
        {
            get
            {
                return this._TypeOfCompany;
            }
            set
            {
                if ((this._TypeOfCompany != value))
                {
                    this._TypeOfCompany = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavingShareCapital", DbType="VarChar(75)")]
        public string HavingShareCapital
        {
            get
            {
                return this._HavingShareCapital;
            }
            set
            {
                if ((this._HavingShareCapital != value))
                {
                    this._HavingShareCapital = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClassofCompany", DbType="VarChar(75)")]
        public string ClassofCompany
        {
            get
            {
                return this._ClassofCompany;
            }
            set
            {
                if ((this._ClassofCompany != value))
                {
                    this._ClassofCompany = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(8000) is the largest fixed length a varchar column can declare, so FullAddress
        /// can hold far longer text than the 75-character address parts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullAddress", DbType="VarChar(8000)")]
        public string FullAddress
        {
            get
            {
                return this._FullAddress;
            }
            set
            {
                if ((this._FullAddress != value))
                {
                    this._FullAddress = value;
                }
            }
        }
        
        /// <summary>
        /// The only nullable DateTime in the view; a NULL date arrives as a
        /// Nullable&lt;DateTime&gt; with HasValue false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dDateofIncorporation", DbType="DateTime")]
        public System.Nullable<System.DateTime> dDateofIncorporation
        {
            get
            {
                return this._dDateofIncorporation;
            }
            set
            {
                // Lifted comparison again: setting null over a stored date counts as a change and
                // clears it.
                if ((this._dDateofIncorporation != value))
                {
                    this._dDateofIncorporation = value;
                }
            }
        }
    }
}
namespace DbLayer{
        /// <summary>
        /// One row of dbo.tblVersion: an identity id, a text Version and an int Flag. Like the view
        /// class, it declares no IsPrimaryKey column.
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblVersion")]
        public class tblVersion
        {
        
        /// <summary>
        /// Holds 0 on a new object until the database supplies the identity value.
        /// </summary>
        private int _nId;
        
        private string _Version;
        
        private int _Flag;
        
        public tblVersion()
        {
        }
        
        /// <summary>
        /// IsDbGenerated marks nId as filled by the database: LINQ to SQL leaves it out of INSERT
        /// statements. AutoSync.Always makes it read the column back into _nId after each write it
        /// performs, so a value assigned in code is replaced by the one the database reports.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int nId
        {
            get
            {
                return this._nId;
            }
            set
            {
                // The guard only skips equal assignments; because nId is IsDbGenerated, a value
                // set here is not sent to the database.
                if ((this._nId != value))
                {
                    this._nId = value;
                }
            }
        }
        
        /// <summary>
        /// NOT NULL with CanBeNull=false; NVarChar(50) caps the column at 50 Unicode characters, a
        /// limit the setter itself does not check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                if ((this._Version != value))
                {
                    this._Version = value;
                }
            }
        }
        
        /// <summary>
        /// NOT NULL int, so a new tblVersion object holds 0 in Flag until it is set or loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flag", DbType="Int NOT NULL")]
        public int Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                // Assigning the value already held does nothing; any other int, including
                // negatives, is stored unchanged.
                if ((this._Flag != value))
                {
                    this._Flag = value;
                }
            }
        }
    }
}
