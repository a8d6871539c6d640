-- STAND-IN procedures of "Dev": parameters named as the C# passes them; columns qualified by alias (a parameter hides a same-named column).
USE Dev;
DELIMITER //

-- Users: login lookup, by id, lists, profile, wallet, add/update.
CREATE PROCEDURE sp_GetUserDetail(IN UseremailID VARCHAR(150), IN Password VARCHAR(200))
BEGIN
  SELECT CONCAT_WS(' ', u.FirstName, u.LastName) AS Name, u.Email, r.RoleName AS Role, u.UserID AS Token, u.PhoneNumber,
         NULLIF(CONCAT_WS(', ', u.AddressLine1, u.AddressLine2), '') AS Address, u.CityID AS CityId, u.IsActive, u.TenantID AS TenantId
  FROM Users u LEFT JOIN Roles r ON r.RoleID = u.RoleID
  WHERE u.Email = UseremailID AND BINARY u.PasswordHash = BINARY Password
  ORDER BY u.UserID LIMIT 1;
END //

CREATE PROCEDURE sp_GetUserDetailsByID(IN userId INT)
BEGIN
  SELECT u.UserID, u.TenantID, u.FirstName, u.LastName, u.Email, u.PhoneNumber, u.AddressLine1, u.AddressLine2, u.CityID,
         u.StateID, u.PinCode, u.RoleID, u.IsActive
  FROM Users u WHERE u.UserID = userId;
END //

CREATE PROCEDURE SP_GetUserList(IN TenantID INT)
BEGIN
  SELECT u.UserID, u.FirstName, u.LastName, u.Email, u.PhoneNumber, u.IsActive FROM Users u WHERE u.TenantID = TenantID ORDER BY u.UserID;
END //

CREATE PROCEDURE sp_GetUserOutlet(IN tenantId INT, IN userId INT)
BEGIN
  SELECT o.OutletID, o.OutletName, o.OutletAddress, o.OutletPincode FROM Outlets o
  WHERE o.TenantID = tenantId AND o.UserID = userId AND o.IsActive = 1 ORDER BY o.OutletID;
END //

CREATE PROCEDURE sp_GetUserService(IN UserID INT, IN TenantID INT)
BEGIN
  SELECT s.ServiceName FROM UserServices us JOIN Services s ON s.ServiceID = us.ServiceID
  WHERE us.UserID = UserID AND us.TenantID = TenantID AND us.IsActive = 1 ORDER BY s.ServiceID;
END //

CREATE PROCEDURE sp_GetServiceList(IN tenantId INT, IN userId INT)
BEGIN
  SELECT s.ServiceID, s.ServiceName FROM UserServices us JOIN Services s ON s.ServiceID = us.ServiceID
  WHERE us.UserID = userId AND us.TenantID = tenantId AND us.IsActive = 1 ORDER BY s.ServiceID;
END //

CREATE PROCEDURE sp_GetUserServiceCounts(IN UserId INT)
BEGIN
  SELECT s.ServiceName, COUNT(t.TransactionID) AS ServiceCount
  FROM UserServices us JOIN Services s ON s.ServiceID = us.ServiceID
  LEFT JOIN Transactions t ON t.UserID = us.UserID AND t.TransactionType = s.TransactionType
  WHERE us.UserID = UserId AND us.IsActive = 1 GROUP BY s.ServiceID, s.ServiceName ORDER BY s.ServiceID;
END //

CREATE PROCEDURE sp_Get_UserWalletDetail(IN tenantId INT, IN userId INT)
BEGIN
  SELECT u.UserID, IFNULL(w.Balance, 0) AS WalletBalance FROM Users u LEFT JOIN UserWallets w ON w.UserID = u.UserID
  WHERE u.TenantID = tenantId AND u.UserID = userId;
END //

CREATE PROCEDURE SP_GetUserProfileInfo(IN tenantId INT, IN userId INT)
BEGIN
  SELECT u.UserID, u.FirstName, u.LastName, u.Email, u.PhoneNumber, r.RoleName FROM Users u LEFT JOIN Roles r ON r.RoleID = u.RoleID
  WHERE u.TenantID = tenantId AND u.UserID = userId;
END //

CREATE PROCEDURE SP_GetUserTransactionDetails(IN tenantId INT, IN userId INT)
BEGIN
  SELECT t.TransactionID, t.TransactionType, t.ReferenceID, t.Amount, t.Status, t.CreatedOn FROM Transactions t
  WHERE t.TenantID = tenantId AND t.UserID = userId ORDER BY t.CreatedOn DESC, t.TransactionID DESC;
END //

CREATE PROCEDURE sp_UpdateUserDetail(IN UserID INT, IN Email VARCHAR(150), IN FirstName VARCHAR(100), IN LastName VARCHAR(100),
  IN PhoneNumber VARCHAR(20), IN CityID INT, IN IsActive TINYINT(1), IN AddressLine1 VARCHAR(200), IN AddressLine2 VARCHAR(200),
  IN StateID INT, IN rCountryID INT, IN PinCode VARCHAR(10), IN LastModifiedBy VARCHAR(50), IN LastModifiedDate DATETIME,
  OUT Message VARCHAR(200))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = UserID) THEN
    SET Message = 'User not found';
  ELSE
    UPDATE Users u SET u.Email = Email, u.FirstName = FirstName, u.LastName = LastName, u.PhoneNumber = PhoneNumber, u.CityID = CityID,
      u.IsActive = IsActive, u.AddressLine1 = AddressLine1, u.AddressLine2 = AddressLine2, u.StateID = StateID, u.CountryID = rCountryID,
      u.PinCode = PinCode, u.LastModifiedBy = LastModifiedBy, u.LastModifiedDate = IFNULL(LastModifiedDate, NOW())
    WHERE u.UserID = UserID;
    SET Message = 'User details updated successfully';
  END IF;
END //

CREATE PROCEDURE sp_AddOrUpdateUser(IN UserID INT, IN TenantID INT, IN FirstName VARCHAR(100), IN LastName VARCHAR(100),
  IN FatherName VARCHAR(100), IN Gender VARCHAR(20), IN DateOfBirth DATETIME, IN Email VARCHAR(150), IN PhoneNumber VARCHAR(20),
  IN CityID INT, IN AddressLine1 VARCHAR(200), IN AddressLine2 VARCHAR(200), IN StateID INT, IN CountryID INT, IN PinCode VARCHAR(10),
  IN Username VARCHAR(100), IN PasswordHash VARCHAR(200), IN RoleID INT, IN CreatedBy VARCHAR(50), IN IDType VARCHAR(50),
  IN IDNumber VARCHAR(50), IN PhotoOfID TEXT, IN ParentUserID INT, IN OutletName VARCHAR(150), IN OutletAddress VARCHAR(250),
  IN OutletPincode VARCHAR(10))
proc: BEGIN
  DECLARE v_id INT DEFAULT IFNULL(UserID, 0);
  IF v_id = 0 THEN
    INSERT INTO Users (TenantID, FirstName, LastName, FatherName, Gender, DateOfBirth, Email, PhoneNumber, CityID, AddressLine1,
      AddressLine2, StateID, CountryID, PinCode, Username, PasswordHash, RoleID, ParentUserID, IDType, IDNumber, PhotoOfID, CreatedBy)
    VALUES (IFNULL(TenantID, 1), FirstName, LastName, FatherName, Gender, DateOfBirth, Email, PhoneNumber, IFNULL(CityID, 0),
      AddressLine1, AddressLine2, IFNULL(StateID, 0), IFNULL(CountryID, 0), PinCode, Username, PasswordHash, IFNULL(RoleID, 0),
      ParentUserID, IDType, IDNumber, PhotoOfID, CreatedBy);
    SET v_id = LAST_INSERT_ID();
    INSERT INTO UserWallets (UserID, TenantID, Balance) VALUES (v_id, IFNULL(TenantID, 1), 0);
    IF IFNULL(OutletName, '') <> '' THEN
      INSERT INTO Outlets (TenantID, UserID, OutletName, OutletAddress, OutletPincode)
      VALUES (IFNULL(TenantID, 1), v_id, OutletName, OutletAddress, OutletPincode);
    END IF;
    SELECT 'User added successfully' AS Message, v_id AS UserID;
  ELSE
    IF NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = v_id) THEN
      SELECT 'User not found' AS Message, 0 AS UserID;
      LEAVE proc;
    END IF;
    UPDATE Users u SET u.TenantID = IF(IFNULL(TenantID, 0) = 0, u.TenantID, TenantID), u.FirstName = IFNULL(FirstName, u.FirstName),
      u.LastName = IFNULL(LastName, u.LastName), u.FatherName = IFNULL(FatherName, u.FatherName), u.Gender = IFNULL(Gender, u.Gender),
      u.DateOfBirth = IFNULL(DateOfBirth, u.DateOfBirth), u.Email = IFNULL(Email, u.Email), u.PhoneNumber = IFNULL(PhoneNumber, u.PhoneNumber),
      u.CityID = IF(IFNULL(CityID, 0) = 0, u.CityID, CityID), u.AddressLine1 = IFNULL(AddressLine1, u.AddressLine1),
      u.AddressLine2 = IFNULL(AddressLine2, u.AddressLine2), u.StateID = IF(IFNULL(StateID, 0) = 0, u.StateID, StateID),
      u.CountryID = IF(IFNULL(CountryID, 0) = 0, u.CountryID, CountryID), u.PinCode = IFNULL(PinCode, u.PinCode),
      u.Username = IFNULL(Username, u.Username), u.PasswordHash = IF(IFNULL(PasswordHash, '') = '', u.PasswordHash, PasswordHash),
      u.RoleID = IF(IFNULL(RoleID, 0) = 0, u.RoleID, RoleID), u.ParentUserID = IFNULL(ParentUserID, u.ParentUserID),
      u.IDType = IFNULL(IDType, u.IDType), u.IDNumber = IFNULL(IDNumber, u.IDNumber), u.PhotoOfID = IFNULL(PhotoOfID, u.PhotoOfID),
      u.LastModifiedBy = CreatedBy, u.LastModifiedDate = NOW()
    WHERE u.UserID = v_id;
    IF IFNULL(OutletName, '') <> '' THEN
      IF EXISTS (SELECT 1 FROM Outlets o WHERE o.UserID = v_id) THEN
        UPDATE Outlets o SET o.OutletName = OutletName, o.OutletAddress = IFNULL(OutletAddress, o.OutletAddress),
          o.OutletPincode = IFNULL(OutletPincode, o.OutletPincode)
        WHERE o.UserID = v_id ORDER BY o.OutletID LIMIT 1;
      ELSE
        INSERT INTO Outlets (TenantID, UserID, OutletName, OutletAddress, OutletPincode)
        VALUES (IFNULL(TenantID, 1), v_id, OutletName, OutletAddress, OutletPincode);
      END IF;
    END IF;
    SELECT 'User updated successfully' AS Message, v_id AS UserID;
  END IF;
END //

-- Places and distributors.
CREATE PROCEDURE SP_GetState()
BEGIN
  SELECT s.StateID, s.StateName FROM States s ORDER BY s.StateID;
END //

CREATE PROCEDURE SP_GetStatesData()
BEGIN
  SELECT s.StateID, s.StateName FROM States s ORDER BY s.StateID;
END //

CREATE PROCEDURE SP_GetDistricts(IN SProw_id INT)
BEGIN
  SELECT d.DistrictID, d.DistrictName FROM Districts d WHERE d.StateID = SProw_id ORDER BY d.DistrictID;
END //

CREATE PROCEDURE sp_GetDistributors()
BEGIN
  SELECT u.UserID, CONCAT_WS(' ', u.FirstName, u.LastName) AS DistributorName FROM Users u JOIN Roles r ON r.RoleID = u.RoleID
  WHERE r.RoleName = 'Distributor' AND u.IsActive = 1 ORDER BY u.UserID;
END //

-- Commissions: set (upsert), get, pay on a transaction (credited to the user's wallet).
CREATE PROCEDURE sp_SetCommission(IN ServiceCode VARCHAR(50), IN Role INT, IN CommissionType VARCHAR(20), IN CommissionValue DECIMAL(18,2),
  IN IsActive TINYINT(1), IN UserId INT)
BEGIN
  INSERT INTO Commissions (ServiceCode, Role, CommissionType, CommissionValue, IsActive, CreatedBy, UpdatedBy)
  VALUES (ServiceCode, Role, CommissionType, CommissionValue, IsActive, UserId, UserId)
  ON DUPLICATE KEY UPDATE CommissionType = VALUES(CommissionType), CommissionValue = VALUES(CommissionValue),
    IsActive = VALUES(IsActive), UpdatedBy = VALUES(UpdatedBy), UpdatedOn = NOW();
END //

CREATE PROCEDURE sp_GetCommission(IN ServiceCode VARCHAR(50), IN Role INT)
BEGIN
  SELECT c.ServiceCode, c.Role, c.CommissionType, c.CommissionValue, c.IsActive FROM Commissions c
  WHERE c.ServiceCode = ServiceCode AND c.Role = Role;
END //

CREATE PROCEDURE sp_TxnWithCommission(IN ServiceCode VARCHAR(50), IN UserId INT, IN TxnID VARCHAR(100), IN Amt DECIMAL(18,2),
  IN CreatedBy VARCHAR(50))
proc: BEGIN
  DECLARE v_role INT; DECLARE v_type VARCHAR(20); DECLARE v_value, v_comm DECIMAL(18,2);
  SET v_role = (SELECT u.RoleID FROM Users u WHERE u.UserID = UserId);
  SET v_type = (SELECT c.CommissionType FROM Commissions c WHERE c.ServiceCode = ServiceCode AND c.Role = v_role AND c.IsActive = 1);
  SET v_value = (SELECT c.CommissionValue FROM Commissions c WHERE c.ServiceCode = ServiceCode AND c.Role = v_role AND c.IsActive = 1);
  IF v_type IS NULL THEN LEAVE proc; END IF;
  SET v_comm = ROUND(IF(UPPER(v_type) IN ('PERCENTAGE', 'PERCENT', '%'), IFNULL(Amt, 0) * v_value / 100, v_value), 2);
  INSERT INTO CommissionTransactions (ServiceCode, UserID, RoleID, TxnID, TxnAmount, CommissionType, CommissionValue, CommissionAmount, CreatedBy)
  VALUES (ServiceCode, UserId, v_role, TxnID, Amt, v_type, v_value, v_comm, CreatedBy);
  CALL sp_UpdateUserWallet(UserId, v_comm, 'CREDIT', TxnID, CONCAT('Commission ', ServiceCode), 'Success', CreatedBy);
END //

-- Wallets: user wallet debit/credit with ledger row; company wallet rows (signed amounts).
CREATE PROCEDURE sp_UpdateUserWallet(IN userId INT, IN amount DECIMAL(18,2), IN txnType VARCHAR(10), IN txnId VARCHAR(100),
  IN purpose VARCHAR(200), IN status VARCHAR(50), IN createdBy VARCHAR(50))
BEGIN
  DECLARE v_delta DECIMAL(18,2) DEFAULT IF(UPPER(txnType) = 'DEBIT', -IFNULL(amount, 0), IFNULL(amount, 0));
  INSERT INTO UserWallets (UserID, TenantID, Balance)
  SELECT u.UserID, u.TenantID, v_delta FROM Users u WHERE u.UserID = userId
  ON DUPLICATE KEY UPDATE Balance = UserWallets.Balance + v_delta, UpdatedOn = NOW();
  INSERT INTO WalletLedger (UserID, TxnType, Amount, TxnID, Purpose, Status, ClosingBalance, CreatedBy)
  SELECT w.UserID, UPPER(txnType), IFNULL(amount, 0), txnId, purpose, status, w.Balance, createdBy FROM UserWallets w WHERE w.UserID = userId;
END //

CREATE PROCEDURE sp_CompanyWalletSync(IN amount DECIMAL(18,2), IN txnType VARCHAR(10), IN refId VARCHAR(100), IN purpose VARCHAR(200),
  IN createdBy VARCHAR(50))
BEGIN
  DECLARE v_amount DECIMAL(18,2) DEFAULT IF(UPPER(txnType) = 'DEBIT', -IFNULL(amount, 0), IFNULL(amount, 0));
  DECLARE v_closing DECIMAL(18,2);
  SELECT IFNULL(SUM(c.Amount), 0) + v_amount INTO v_closing FROM CompanyWalletTransaction c;
  INSERT INTO CompanyWalletTransaction (ReferenceId, Amount, TransactionType, Purpose, ClosingBalance, CreatedBy, Status)
  VALUES (refId, v_amount, IF(v_amount < 0, 'Debit', 'Credit'), purpose, v_closing, createdBy, 'Success');
END //

CREATE PROCEDURE sp_AddCompanyWalletTransaction(IN ReferenceId VARCHAR(100), IN Amount DECIMAL(18,2), IN TransactionType VARCHAR(10),
  IN Purpose VARCHAR(200), IN ClosingBalance DECIMAL(18,2), IN CreatedBy INT, IN Status VARCHAR(50), IN CreatedOn DATETIME)
BEGIN
  INSERT INTO CompanyWalletTransaction (ReferenceId, Amount, TransactionType, Purpose, ClosingBalance, CreatedBy, Status, CreatedOn)
  VALUES (ReferenceId, Amount, TransactionType, Purpose, ClosingBalance, CreatedBy, Status, IFNULL(CreatedOn, NOW()));
END //

-- API logs: insert (id returned by SELECT or OUT), update with the provider's exchange.
CREATE PROCEDURE sp_InsertAPILog(IN TenantID INT, IN APIName VARCHAR(200), IN Request LONGTEXT, IN Response LONGTEXT,
  IN Endpoint VARCHAR(200), IN ResponseCode INT, IN Status VARCHAR(100), IN CreatedBy VARCHAR(50))
BEGIN
  INSERT INTO APILogs (TenantID, APIName, Request, Response, Endpoint, ResponseCode, Status, CreatedBy)
  VALUES (TenantID, APIName, Request, Response, Endpoint, ResponseCode, Status, CreatedBy);
  SELECT LAST_INSERT_ID() AS LogID;
END //

CREATE PROCEDURE sp_Add_API_Log(IN TenantID INT, IN APIName VARCHAR(200), IN Request LONGTEXT, IN Endpoint VARCHAR(200),
  IN CreatedBy VARCHAR(50), OUT LogId INT)
BEGIN
  INSERT INTO APILogs (TenantID, APIName, Request, Endpoint, Status, CreatedBy) VALUES (TenantID, APIName, Request, Endpoint, 'Initiated', CreatedBy);
  SET LogId = LAST_INSERT_ID();
END //

CREATE PROCEDURE sp_Update_API_LogStatus(IN logId INT, IN response LONGTEXT, IN status VARCHAR(100), IN thirdPartyrequest LONGTEXT,
  IN thirdPartyResponse LONGTEXT, IN responseCode INT, IN modifiedBy VARCHAR(50))
BEGIN
  UPDATE APILogs l SET l.Response = response, l.Status = status, l.ThirdPartyRequest = thirdPartyrequest,
    l.ThirdPartyResponse = thirdPartyResponse, l.ResponseCode = responseCode, l.ModifiedBy = modifiedBy, l.ModifiedOn = NOW()
  WHERE l.LogID = logId;
END //

-- Transactions: save, insert-or-update (id via OUT), list with filters.
CREATE PROCEDURE sp_SaveTransaction(IN TenantId INT, IN UserId INT, IN TransactionType INT, IN ApiLogId INT, IN ReferenceId VARCHAR(100),
  IN canumber VARCHAR(100), IN Amount DECIMAL(18,2), IN Status VARCHAR(50), IN CreatedBy VARCHAR(50))
BEGIN
  INSERT INTO Transactions (TenantID, UserID, TransactionType, ApiLogID, ReferenceID, canumber, Amount, Status, CreatedBy)
  VALUES (TenantId, UserId, TransactionType, ApiLogId, ReferenceId, canumber, Amount, Status, CreatedBy);
END //

CREATE PROCEDURE sp_InsertOrUpdateTransaction(IN TenantID INT, IN UserID INT, IN TxnID INT, IN TransactionType INT,
  IN ReferenceID VARCHAR(100), IN APILogID INT, IN canumber VARCHAR(100), IN Amount DECIMAL(18,2), IN Status VARCHAR(50),
  IN CreatedBy VARCHAR(50), OUT TransactionID INT)
BEGIN
  IF IFNULL(TxnID, 0) = 0 THEN
    INSERT INTO Transactions (TenantID, UserID, TransactionType, ApiLogID, ReferenceID, canumber, Amount, Status, CreatedBy)
    VALUES (TenantID, UserID, TransactionType, APILogID, ReferenceID, canumber, Amount, Status, CreatedBy);
    SET TransactionID = LAST_INSERT_ID();
  ELSE
    UPDATE Transactions t SET t.TransactionType = TransactionType, t.ApiLogID = APILogID, t.ReferenceID = IFNULL(ReferenceID, t.ReferenceID),
      t.canumber = canumber, t.Amount = Amount, t.Status = Status, t.UpdatedOn = NOW()
    WHERE t.TransactionID = TxnID;
    SET TransactionID = TxnID;
  END IF;
END //

CREATE PROCEDURE sp_GetTransactions(IN TenantID INT, IN UserID INT, IN TransactionType VARCHAR(50), IN RecentOnly TINYINT(1))
BEGIN
  DECLARE v_limit INT DEFAULT IF(IFNULL(RecentOnly, 0) = 1, 10, 2147483647);
  SELECT t.TransactionID, t.UserID, t.TransactionType, t.ReferenceID, t.canumber, t.Amount, t.Status, t.CreatedOn
  FROM Transactions t LEFT JOIN Services s ON s.TransactionType = t.TransactionType
  WHERE (IFNULL(TenantID, 0) = 0 OR t.TenantID = TenantID) AND (IFNULL(UserID, 0) = 0 OR t.UserID = UserID)
    AND (IFNULL(TransactionType, '') IN ('', 'ALL') OR CAST(t.TransactionType AS CHAR) = TransactionType
         OR s.ServiceCode = TransactionType OR s.ServiceName = TransactionType)
  ORDER BY t.CreatedOn DESC, t.TransactionID DESC LIMIT v_limit;
END //

-- Recharge: insert (ReferenceId = TxnID), update by TxnID.
CREATE PROCEDURE sp_Insert_Recharge_Transaction(IN TenantID INT, IN UserID INT, IN CreatedBy VARCHAR(50), IN TransactionType INT,
  IN Amount DECIMAL(18,2), IN CaNumber VARCHAR(50), IN OperatorId VARCHAR(100), IN APILogID INT, IN TxnID VARCHAR(100))
BEGIN
  INSERT INTO RechargeTransaction (TenantID, UserID, TransactionType, Amount, CaNumber, OperatorId, APILogID, ReferenceId, Status, CreatedBy)
  VALUES (TenantID, UserID, TransactionType, Amount, CaNumber, OperatorId, APILogID, TxnID, 'Initiated', CreatedBy);
END //

CREATE PROCEDURE sp_Update_Recharge_Transaction(IN TxnId VARCHAR(100), IN Status VARCHAR(50), IN Message VARCHAR(500),
  IN OperatorTxnId VARCHAR(100), IN ModifiedBy VARCHAR(50), IN AckNo VARCHAR(100))
BEGIN
  UPDATE RechargeTransaction r SET r.Status = Status, r.Message = Message, r.OperatorTxnId = IFNULL(OperatorTxnId, r.OperatorTxnId),
    r.AckNo = IFNULL(AckNo, r.AckNo), r.ModifiedBy = ModifiedBy, r.UpdatedOn = NOW()
  WHERE r.ReferenceId = TxnId;
END //

-- Credit card payment.
CREATE PROCEDURE sp_Insert_CCPayment_Transaction(IN ReferenceId VARCHAR(100), IN APILogID INT, IN UserID INT, IN TenantID INT,
  IN CardNumber VARCHAR(30), IN Amount DECIMAL(18,2), IN Mobile VARCHAR(20), IN PayeeName VARCHAR(150), IN Network VARCHAR(50),
  IN Status VARCHAR(50), IN CreatedBy VARCHAR(50))
BEGIN
  INSERT INTO CCPaymentTransaction (ReferenceId, APILogID, UserID, TenantID, CardNumber, Amount, Mobile, PayeeName, Network, Status, CreatedBy)
  VALUES (ReferenceId, APILogID, UserID, TenantID, CardNumber, Amount, Mobile, PayeeName, Network, Status, CreatedBy);
END //

CREATE PROCEDURE sp_Update_CreditCard_Transaction(IN ReferenceId VARCHAR(100), IN Ackno VARCHAR(100), IN Status VARCHAR(50),
  IN Message VARCHAR(500), IN Amount DECIMAL(18,2), IN ModifiedBy VARCHAR(50))
BEGIN
  UPDATE CCPaymentTransaction c SET c.Ackno = Ackno, c.Status = Status, c.Message = Message, c.Amount = Amount, c.ModifiedBy = ModifiedBy,
    c.ModifiedOn = NOW()
  WHERE c.ReferenceId = ReferenceId;
END //

-- Credit card and personal loan leads.
CREATE PROCEDURE sp_Insert_CCLead_Transaction(IN TenantID INT, IN UserID INT, IN Refid VARCHAR(100), IN Name VARCHAR(150),
  IN Mobile_no BIGINT, IN Customer_type VARCHAR(50), IN Merchantcode VARCHAR(100), IN ReferenceId VARCHAR(100), IN APILogID INT,
  IN CreatedBy VARCHAR(50))
BEGIN
  INSERT INTO CCLeadTransaction (TenantID, UserID, Refid, Name, Mobile_no, Customer_type, Merchantcode, ReferenceId, APILogID, Status, CreatedBy)
  VALUES (TenantID, UserID, Refid, Name, Mobile_no, Customer_type, Merchantcode, ReferenceId, APILogID, 'Initiated', CreatedBy);
END //

CREATE PROCEDURE sp_Update_CCLead_Transaction(IN ReferenceId VARCHAR(100), IN Mobile_no BIGINT, IN transactionid INT,
  IN Status VARCHAR(50), IN Merchantcode VARCHAR(100), IN ModifiedBy VARCHAR(50))
BEGIN
  UPDATE CCLeadTransaction l SET l.Mobile_no = IFNULL(Mobile_no, l.Mobile_no), l.TransactionId = transactionid, l.Status = Status,
    l.Merchantcode = IFNULL(Merchantcode, l.Merchantcode), l.ModifiedBy = ModifiedBy, l.ModifiedOn = NOW()
  WHERE l.ReferenceId = ReferenceId;
END //

CREATE PROCEDURE sp_Insert_PLLead_Transaction(IN TenantID INT, IN UserID INT, IN Refid VARCHAR(100), IN Name VARCHAR(150),
  IN Mobile_no BIGINT, IN Customer_type VARCHAR(50), IN Merchantcode VARCHAR(100), IN ReferenceId VARCHAR(100), IN APILogID INT,
  IN CreatedBy VARCHAR(50))
BEGIN
  INSERT INTO PLLeadTransaction (TenantID, UserID, Refid, Name, Mobile_no, Customer_type, Merchantcode, ReferenceId, APILogID, Status, CreatedBy)
  VALUES (TenantID, UserID, Refid, Name, Mobile_no, Customer_type, Merchantcode, ReferenceId, APILogID, 'Initiated', CreatedBy);
END //

CREATE PROCEDURE sp_Update_PLLead_Transaction(IN ReferenceId VARCHAR(100), IN Mobile_no BIGINT, IN transactionid INT,
  IN Status VARCHAR(50), IN Merchantcode VARCHAR(100), IN ModifiedBy VARCHAR(50))
BEGIN
  UPDATE PLLeadTransaction l SET l.Mobile_no = IFNULL(Mobile_no, l.Mobile_no), l.TransactionId = transactionid, l.Status = Status,
    l.Merchantcode = IFNULL(Merchantcode, l.Merchantcode), l.ModifiedBy = ModifiedBy, l.ModifiedOn = NOW()
  WHERE l.ReferenceId = ReferenceId;
END //

-- Insurance premium payment.
CREATE PROCEDURE sp_Insert_Insurance_Transaction(IN TenantID INT, IN UserID INT, IN NetAmount DECIMAL(18,2), IN BillDate VARCHAR(50),
  IN Billnumber VARCHAR(100), IN BillAmount VARCHAR(50), IN PaidAmount DECIMAL(18,2), IN CaNumber VARCHAR(100), IN ReferenceId VARCHAR(100),
  IN APILogID INT, IN CreatedBy VARCHAR(50), IN DueFrom VARCHAR(50), IN DueTo VARCHAR(50), IN Ad1_Email VARCHAR(150),
  IN Ad2_DOB VARCHAR(50), IN Ad3_PolicyNumber VARCHAR(100), IN Mode VARCHAR(50))
BEGIN
  INSERT INTO InsuranceTransaction (TenantID, UserID, NetAmount, BillDate, Billnumber, BillAmount, PaidAmount, CaNumber, ReferenceId,
    APILogID, CreatedBy, DueFrom, DueTo, Ad1_Email, Ad2_DOB, Ad3_PolicyNumber, Mode, Status)
  VALUES (TenantID, UserID, NetAmount, BillDate, Billnumber, BillAmount, PaidAmount, CaNumber, ReferenceId, APILogID, CreatedBy,
    DueFrom, DueTo, Ad1_Email, Ad2_DOB, Ad3_PolicyNumber, Mode, 'Initiated');
END //

CREATE PROCEDURE sp_Update_Insurance_Transaction(IN ReferenceId VARCHAR(100), IN Ackno VARCHAR(100), IN Status VARCHAR(50),
  IN Message VARCHAR(500), IN PaidAmount DECIMAL(18,2), IN ModifiedBy VARCHAR(50))
BEGIN
  UPDATE InsuranceTransaction i SET i.Ackno = Ackno, i.Status = Status, i.Message = Message, i.PaidAmount = PaidAmount,
    i.ModifiedBy = ModifiedBy, i.ModifiedOn = NOW()
  WHERE i.ReferenceId = ReferenceId;
END //

-- Account leads (IndusInd / RBL / credit card UTM links).
CREATE PROCEDURE sp_Insert_LeadTransaction(IN ReferenceId VARCHAR(100), IN UserID INT, IN TenantId INT, IN BankName VARCHAR(100),
  IN AccountType VARCHAR(50), IN TransactionType INT, IN Status VARCHAR(50), IN APILogID INT)
BEGIN
  INSERT INTO LeadTransaction (ReferenceId, UserID, TenantId, BankName, AccountType, TransactionType, Status, APILogID)
  VALUES (ReferenceId, UserID, TenantId, BankName, AccountType, TransactionType, Status, APILogID);
END //

CREATE PROCEDURE sp_Update_LeadTransaction(IN ReferenceId VARCHAR(100), IN UserID INT, IN RequestId VARCHAR(100), IN UTMLink VARCHAR(1000),
  IN Status VARCHAR(50), IN Message VARCHAR(500), IN LastModifiedBy INT)
BEGIN
  UPDATE LeadTransaction l SET l.RequestId = RequestId, l.UTMLink = UTMLink, l.Status = Status, l.Message = Message,
    l.LastModifiedBy = LastModifiedBy, l.LastModifiedOn = NOW()
  WHERE l.ReferenceId = ReferenceId AND l.UserID = UserID;
END //

DELIMITER ;
