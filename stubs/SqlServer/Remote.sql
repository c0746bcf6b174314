-- Stand-in for the other system's database that Tools > Transfer Ledger Setup and Transfer Data read
-- (the remote transfer server and database of the database setup): its institutions, their ledgers
-- and the day's receipts and payments, with the two functions and the procedure the program calls.
CREATE TABLE Institute(InstId int NOT NULL PRIMARY KEY, InstCode varchar(20) NOT NULL, InstName varchar(100) NOT NULL)
CREATE TABLE Ledger(LedgerId int NOT NULL PRIMARY KEY, InstId int NOT NULL, LedgerCode varchar(20) NOT NULL, LedgerName varchar(80) NOT NULL)
-- TrType 1 receipt, 2 payment
CREATE TABLE DailyTrans(TrDate date NOT NULL, LedgerId int NOT NULL, TrType int NOT NULL, Amount money NOT NULL)
-- The columns of the accounts database's TransferList(), in its order
CREATE TYPE AccDataType AS TABLE(RmInstID int, RmLedgerID int, InstID int, LedgerID int, LedgerName varchar(80), Narration varchar(1000))
GO
CREATE FUNCTION dbo.Acc_TranferInstitue() RETURNS TABLE AS RETURN
  (SELECT InstId, InstCode, InstName FROM Institute)
GO
CREATE FUNCTION dbo.Acc_TranferLedger(@instid int) RETURNS TABLE AS RETURN
  (SELECT LedgerId, LedgerCode, LedgerName FROM Ledger WHERE InstId = @instid)
GO
-- The day's total per mapped ledger: receipts for @trType '1', otherwise payments
CREATE PROCEDURE Acc_TranferData @trDate date, @trType varchar(10), @accdata AccDataType READONLY AS
SELECT a.InstID, a.LedgerID, a.LedgerName, a.Narration, SUM(t.Amount) AS Amount
FROM @accdata a INNER JOIN Ledger l ON l.LedgerId = a.RmLedgerID AND l.InstId = a.RmInstID
  INNER JOIN DailyTrans t ON t.LedgerId = l.LedgerId
WHERE t.TrDate = @trDate AND t.TrType = (CASE WHEN @trType = '1' THEN 1 ELSE 2 END)
GROUP BY a.InstID, a.LedgerID, a.LedgerName, a.Narration
ORDER BY a.LedgerName
