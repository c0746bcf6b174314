-- Accounts database: one per financial year. No IDENTITY columns (ids are max+1, and
-- YearlyClosing copies tables by column ordinal), so column order matters.
CREATE TABLE SubGroup(SubGroupId smallint NOT NULL PRIMARY KEY, SubGroupName varchar(80) NOT NULL)
CREATE TABLE Institution(InstID int NOT NULL PRIMARY KEY, InstName varchar(100) NOT NULL, Title varchar(80), Place varchar(80),
  PinCode varchar(10), Address varchar(80), Phone varchar(50), Email varchar(100))
CREATE TABLE LoginUsers(UserId int NOT NULL PRIMARY KEY, UserName varchar(50) NOT NULL, UserPwd varchar(256) NOT NULL)
CREATE TABLE LedgerHead(LedgerId int NOT NULL PRIMARY KEY, LedgerCode varchar(20) NOT NULL UNIQUE, LedgerName varchar(80) NOT NULL, SubGroupId smallint)
CREATE TABLE InstLedgerSetup(LedgerID int NOT NULL, InstID int NOT NULL, PRIMARY KEY(LedgerID, InstID))
CREATE TABLE MainSettings(LedgerCash int NOT NULL, FirstMonth int NOT NULL, CurrencySymbol varchar(10), CommaStyle int,
  DefaultInst int, StartYear int DEFAULT (YEAR(GETDATE())))
CREATE TABLE Journal(JouiD int NOT NULL PRIMARY KEY, JouDate date NOT NULL, InstId int NOT NULL, DebitLedgerID int NOT NULL,
  CreditLedgerID int NOT NULL, Amount money NOT NULL, Narration varchar(1000), JouType int, UserId int, Userdate datetime, billno varchar(50))
-- Journal rows removed by Delete_Journal
CREATE TABLE JouDelete(JouiD int NOT NULL, JouDate date NOT NULL, InstId int NOT NULL, DebitLedgerID int NOT NULL,
  CreditLedgerID int NOT NULL, Amount money NOT NULL, Narration varchar(1000), JouType int, UserId int, Userdate datetime, billno varchar(50),
  DelDate datetime)
CREATE TABLE LedgerOpening(LedgerID int NOT NULL, InstId int NOT NULL, OpAmt money NOT NULL, OpType varchar(1) NOT NULL,
  PRIMARY KEY(LedgerID, InstId))
-- Remote ledger (transfer source) -> local ledger and institution
CREATE TABLE TranferSetup(RmInstID int NOT NULL, RmLedgerID int NOT NULL, InstID int NOT NULL, LedgerID int NOT NULL,
  Narration varchar(1000), PRIMARY KEY(RmInstID, RmLedgerID))
CREATE TABLE TransferJournal(TranferDate date NOT NULL PRIMARY KEY, Reciept datetime, Payment datetime)
CREATE TABLE AppUPdate(LstDate datetime NOT NULL)

CREATE TYPE IdValType AS TABLE(idval int)
CREATE TYPE InstType AS TABLE(InstID int, InstName varchar(100), Title varchar(80), Place varchar(80),
  PinCode varchar(10), Address varchar(80), Phone varchar(50), Email varchar(100))
CREATE TYPE LedgerHeadType AS TABLE(LedgerId int, LedgerCode varchar(20), LedgerName varchar(80), SubGroupId smallint)
CREATE TYPE JournalType AS TABLE(JouiD int, JouDate date, InstId int, DebitLedgerID int, CreditLedgerID int, Amount money,
  Narration varchar(1000), JouType int, UserId int, Userdate datetime, billno varchar(50))
GO
CREATE FUNCTION dbo.GetCashLedger() RETURNS int AS
BEGIN
  DECLARE @c int = 1
  SELECT @c = LedgerCash FROM MainSettings
  RETURN @c
END
GO
CREATE FUNCTION dbo.TransferList() RETURNS TABLE AS RETURN
  (SELECT a.RmInstID, a.RmLedgerID, a.InstID, a.LedgerID, b.LedgerName, a.Narration
   FROM TranferSetup a INNER JOIN LedgerHead b ON a.LedgerID = b.LedgerId)
GO
-- User 1 (Admn) sees every user; others only themselves
CREATE PROCEDURE GetUserList @userid int AS
SELECT UserId, UserName FROM LoginUsers WHERE @userid = 1 OR UserId = @userid ORDER BY UserName
GO
CREATE PROCEDURE Update_password @userid int, @oldpwd varchar(256), @newpwd varchar(256), @uid int AS
DECLARE @n int = 0
SELECT @n = COUNT(*) FROM LoginUsers WHERE UserId = @userid AND UserPwd = @oldpwd
IF @uid <> @userid AND @uid <> 1
  RAISERROR('Not allowed to change this password', 16, 1)
ELSE IF @n = 0
  RAISERROR('Old password is wrong', 16, 1)
ELSE
  UPDATE LoginUsers SET UserPwd = @newpwd WHERE UserId = @userid
GO
-- Rows of @det with InstID 0 or NULL are new and get the next free id (one new row per call)
CREATE PROCEDURE Update_Institution @det InstType READONLY, @Userid int AS
BEGIN TRY
  BEGIN TRAN
  DECLARE @id int
  SELECT @id = ISNULL(MAX(InstID), 0) + 1 FROM Institution
  DELETE FROM Institution WHERE InstID IN (SELECT InstID FROM @det)
  INSERT INTO Institution SELECT * FROM @det WHERE InstID > 0
  INSERT INTO Institution SELECT @id, InstName, Title, Place, PinCode, Address, Phone, Email FROM @det WHERE ISNULL(InstID, 0) <= 0
  COMMIT
END TRY
BEGIN CATCH
  ROLLBACK TRAN
  DECLARE @e varchar(max) = ERROR_MESSAGE()
  RAISERROR(@e, 16, 1)
END CATCH
GO
CREATE PROCEDURE Delete_Institution @Instid int, @Userid int AS
DECLARE @n int = 0, @m int = 0
SELECT @n = COUNT(*) FROM Journal WHERE InstId = @Instid
SELECT @m = COUNT(*) FROM LedgerOpening WHERE InstId = @Instid AND OpAmt > 0
IF @n + @m > 0
  RAISERROR('Institution has journal entries or opening balances, can''t delete', 16, 1)
ELSE IF @Instid = (SELECT DefaultInst FROM MainSettings)
  RAISERROR('Default institution (Settings), can''t delete', 16, 1)
ELSE
BEGIN
  DELETE FROM InstLedgerSetup WHERE InstID = @Instid
  DELETE FROM LedgerOpening WHERE InstId = @Instid
  DELETE FROM TranferSetup WHERE InstID = @Instid
  DELETE FROM Institution WHERE InstID = @Instid
END
GO
-- One row per institution: the ledger's opening there (0 'D' when none)
CREATE PROCEDURE GetLedgerOpening @ledId int AS
DECLARE @r TABLE(LedgerID int, InstId int, InstName varchar(100), OpAmt money, OpType varchar(1))
INSERT INTO @r SELECT @ledId, InstID, InstName, 0, 'D' FROM Institution
UPDATE @r SET OpAmt = a.OpAmt, OpType = a.OpType FROM LedgerOpening a INNER JOIN @r b ON a.InstId = b.InstId WHERE a.LedgerID = @ledId
SELECT * FROM @r ORDER BY InstName
GO
CREATE PROCEDURE Delete_Ledger @Ledid int, @Userid int AS
DECLARE @n int = 0, @m int = 0
SELECT @n = COUNT(*) FROM Journal WHERE DebitLedgerID = @Ledid OR CreditLedgerID = @Ledid
SELECT @m = COUNT(*) FROM LedgerOpening WHERE LedgerID = @Ledid AND OpAmt > 0
IF @Ledid = dbo.GetCashLedger()
  RAISERROR('Cash Account !!! can''t Delete !!', 16, 1)
ELSE IF @n + @m > 0
  RAISERROR('Ledger has journal entries or opening balances, can''t delete', 16, 1)
ELSE
BEGIN
  DELETE FROM LedgerOpening WHERE LedgerID = @Ledid
  DELETE FROM InstLedgerSetup WHERE LedgerID = @Ledid
  DELETE FROM TranferSetup WHERE LedgerID = @Ledid
  DELETE FROM LedgerHead WHERE LedgerId = @Ledid
END
GO
-- Moves the entry to JouDelete
CREATE PROCEDURE Delete_Journal @jouid int AS
BEGIN TRY
  BEGIN TRAN
  INSERT INTO JouDelete SELECT *, GETDATE() FROM Journal WHERE JouiD = @jouid
  DELETE FROM Journal WHERE JouiD = @jouid
  COMMIT
END TRY
BEGIN CATCH
  ROLLBACK TRAN
  DECLARE @e varchar(max) = ERROR_MESSAGE()
  RAISERROR(@e, 16, 1)
END CATCH
GO
-- Marks a transfer day done: @type '1' receipts, otherwise payments
CREATE PROCEDURE Update_TranJournal @TranferDate date, @type varchar(10) AS
DECLARE @n int = 0
SELECT @n = COUNT(*) FROM TransferJournal WHERE TranferDate = @TranferDate
IF @n = 0
  INSERT INTO TransferJournal(TranferDate) VALUES(@TranferDate)
IF @type = '1'
  UPDATE TransferJournal SET Reciept = GETDATE() WHERE TranferDate = @TranferDate
ELSE
  UPDATE TransferJournal SET Payment = GETDATE() WHERE TranferDate = @TranferDate
GO
-- Balance before @dt over @inst: openings, then debits 'D' and credits 'C' dated before @dt
CREATE PROCEDURE GetLedgerOpeningBalance @dt date, @ledId int, @inst IdValType READONLY AS
DECLARE @r TABLE(OpType varchar(1), OpAmt money, LedgerId int)
INSERT INTO @r SELECT OpType, OpAmt, LedgerID FROM LedgerOpening WHERE LedgerID = @ledId AND InstId IN (SELECT idval FROM @inst)
INSERT INTO @r SELECT 'D', ISNULL(SUM(Amount), 0), @ledId FROM Journal
  WHERE DebitLedgerID = @ledId AND JouDate < @dt AND InstId IN (SELECT idval FROM @inst)
INSERT INTO @r SELECT 'C', ISNULL(SUM(Amount), 0), @ledId FROM Journal
  WHERE CreditLedgerID = @ledId AND JouDate < @dt AND InstId IN (SELECT idval FROM @inst)
SELECT * FROM @r
GO
CREATE PROCEDURE GetCashOpeningBalance @dt date, @inst IdValType READONLY AS
DECLARE @c int = dbo.GetCashLedger()
EXEC GetLedgerOpeningBalance @dt = @dt, @ledId = @c, @inst = @inst
GO
-- Replaces an institution's ledger links with the ledger ids in @instledger
CREATE PROCEDURE Update_LedgerSetup @instledger IdValType READONLY, @InstID int AS
BEGIN TRY
  BEGIN TRAN
  DELETE FROM InstLedgerSetup WHERE InstID = @InstID
  INSERT INTO InstLedgerSetup SELECT DISTINCT idval, @InstID FROM @instledger
  COMMIT
END TRY
BEGIN CATCH
  ROLLBACK TRAN
  DECLARE @e varchar(max) = ERROR_MESSAGE()
  RAISERROR(@e, 16, 1)
END CATCH
GO
-- The ledgers of @Led linked to any institution of @Insts
CREATE PROCEDURE GetRptLedgersList @Insts IdValType READONLY, @Led IdValType READONLY AS
SELECT LedgerId, LedgerName FROM LedgerHead WHERE LedgerId IN (SELECT idval FROM @Led)
  AND LedgerId IN (SELECT LedgerID FROM InstLedgerSetup WHERE InstID IN (SELECT idval FROM @Insts))
ORDER BY LedgerName
GO
-- Entries of one ledger: RecAmount when it is debited, PayAmount when credited
CREATE PROCEDURE GetLedgerRpt @Insts IdValType READONLY, @Ledgerid int, @frdate date, @todate date AS
DECLARE @r TABLE(JouID int, JouDate date, LedgerId int, InstId int, OthLedger varchar(80), RecAmount money,
  PayAmount money, Narration varchar(1000))
INSERT INTO @r SELECT j.JouiD, j.JouDate, @Ledgerid, j.InstId, l.LedgerName, j.Amount, NULL, j.Narration
  FROM Journal j INNER JOIN LedgerHead l ON l.LedgerId = j.CreditLedgerID
  WHERE j.DebitLedgerID = @Ledgerid AND j.JouDate >= @frdate AND j.JouDate <= @todate AND j.InstId IN (SELECT idval FROM @Insts)
INSERT INTO @r SELECT j.JouiD, j.JouDate, @Ledgerid, j.InstId, l.LedgerName, NULL, j.Amount, j.Narration
  FROM Journal j INNER JOIN LedgerHead l ON l.LedgerId = j.DebitLedgerID
  WHERE j.CreditLedgerID = @Ledgerid AND j.JouDate >= @frdate AND j.JouDate <= @todate AND j.InstId IN (SELECT idval FROM @Insts)
SELECT * FROM @r ORDER BY JouDate, JouID
GO
-- Maps a remote ledger to a local one; @led 0 removes the mapping
CREATE PROCEDURE Update_TranferSetup @rmled int, @led int, @nar varchar(1000), @inid int, @rminid int AS
DELETE FROM TranferSetup WHERE RmLedgerID = @rmled AND RmInstID = @rminid
IF @led > 0
  INSERT INTO TranferSetup VALUES(@rminid, @rmled, @inid, @led, @nar)
GO
-- Seed rows. SubGroup 1 capital assets, 2 bank, 4 fixed deposits, 5 cash (out of income and
-- expense), 14 in the financial position; ledgers of other heads have no sub group.
INSERT INTO SubGroup VALUES(1, 'CAPITAL ASSETS'), (2, 'BANK ACCOUNTS'), (4, 'FIXED DEPOSITS'), (5, 'CASH'),
  (14, 'LOANS AND ADVANCES')
INSERT INTO LedgerHead VALUES(1, 'CA1', 'CASH A/C', 5)
INSERT INTO AppUPdate VALUES('2018-04-07')
INSERT INTO LoginUsers VALUES(1, 'Admn', '/wz/D0E4Usq2BpjF4xqpdw==')
