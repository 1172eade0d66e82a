USE dalsanex
CREATE TABLE IF NOT EXISTS dbo.tblH2Check (sNote varchar(50));
INSERT INTO dbo.tblH2Check VALUES ('loaded by script');
