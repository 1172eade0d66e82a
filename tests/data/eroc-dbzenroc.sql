-- The eROC tool's MySQL database as the eROC imports read it (frmImportRocDirector, frmImportRocAuditor): one company
-- (its name kept as the eROC tool keeps it: ENCODE with the program's key and one trailing character), its directors
-- (one ceased), designations, and the professionals (two individual auditors, one a partner of an audit firm).
CREATE DATABASE IF NOT EXISTS dbzenroc;
USE dbzenroc;
DROP TABLE IF EXISTS roc_companymaster, roc_directormaster, roc_designationmaster, roc_joindirector,
    roc_professionalmaster, roc_firmmaster, roc_firmauditortrans;
CREATE TABLE roc_companymaster (CompanyID int PRIMARY KEY, cName blob);
CREATE TABLE roc_directormaster (DIRID int PRIMARY KEY, DINno varchar(8), Name varchar(50), MidName varchar(50), LastName varchar(50), DOB varchar(10));
CREATE TABLE roc_designationmaster (DesiId int PRIMARY KEY, DesiName varchar(50));
CREATE TABLE roc_joindirector (CompanyId int, DirId int, DesiId int, CessDate varchar(10));
CREATE TABLE roc_professionalmaster (RecID int PRIMARY KEY, WitMemberNo varchar(10), Witness varchar(100), WitPAN varchar(10),
    WitAdd1 varchar(100), WitAdd2 varchar(100), WitCity varchar(50), WitPIN varchar(6), WitState varchar(50), WitCountry varchar(50), WitOccupation int);
CREATE TABLE roc_firmmaster (RecID int PRIMARY KEY, FirmName varchar(100));
CREATE TABLE roc_firmauditortrans (FirmId int, Audid int);
INSERT INTO roc_companymaster VALUES (41, CONCAT(ENCODE('Sahyadri Foods Limited', 'äìÞ¢ø¦æøôæÒáª¬çÜô'), '~'));
INSERT INTO roc_designationmaster VALUES (1, 'Director'), (2, 'Managing Director'), (3, 'Company Secretary');
INSERT INTO roc_directormaster VALUES (1, '08111111', 'RAVI', 'KUMAR', 'DESHPANDE', '05/09/1970'),
    (2, '08222222', 'SUNITA', '', 'JOSHI', '21/01/1975'), (3, '08333333', 'PRAKASH', '', 'NAIK', '02/02/1960'),
    (4, '08444444', 'MANGESH', '', 'PATIL', '11/11/1980');
INSERT INTO roc_joindirector VALUES (41, 1, 2, ''), (41, 2, 1, ''), (41, 3, 1, '31/03/2012'), (41, 4, 3, '');
INSERT INTO roc_professionalmaster VALUES
    (1, 'M70112', 'ANAND GOKHALE', 'AAEPG1234C', '4 Station Road', 'Camp', 'Pune', '411001', 'Maharashtra', 'India', 0),
    (2, 'M70445', 'LEENA SHAH', 'ABFPS5678D', '9 Ring Road', NULL, 'Surat', '395002', 'Gujarat', 'India', 0),
    (3, NULL, 'VIJAY MORE', 'AAAPM1111E', '1 Main Road', NULL, 'Thane', '400601', 'Maharashtra', 'India', 1);
INSERT INTO roc_firmmaster VALUES (1, 'GOKHALE AND ASSOCIATES');
INSERT INTO roc_firmauditortrans VALUES (1, 1);
