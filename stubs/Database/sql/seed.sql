-- STAND-IN seed rows: one tenant, roles, four users (1 retailer, 2 and 3 distributors, 4 admin), places, services, wallets, commissions.
USE Dev;

INSERT INTO Tenants (TenantID, TenantName) VALUES (1, 'Demo Retail Network');
INSERT INTO Roles (RoleID, RoleName) VALUES (1, 'Admin'), (2, 'Distributor'), (3, 'Retailer');

-- States and their districts (DistrictID = StateID * 100 + n).
INSERT INTO States (StateID, StateName) VALUES (1, 'Maharashtra'), (2, 'Karnataka'), (3, 'Tamil Nadu'), (4, 'Gujarat');
INSERT INTO Districts (DistrictID, StateID, DistrictName) VALUES
  (101, 1, 'Mumbai'), (102, 1, 'Pune'), (103, 1, 'Nagpur'),
  (201, 2, 'Bengaluru Urban'), (202, 2, 'Mysuru'), (203, 2, 'Belagavi'),
  (301, 3, 'Chennai'), (302, 3, 'Coimbatore'), (303, 3, 'Madurai'),
  (401, 4, 'Ahmedabad'), (402, 4, 'Surat');

-- Users (PasswordHash holds the password as the login procedure compares it).
INSERT INTO Users (UserID, TenantID, FirstName, LastName, Gender, Email, PhoneNumber, CityID, AddressLine1, AddressLine2, StateID, CountryID,
  PinCode, Username, PasswordHash, RoleID, ParentUserID, IsActive, CreatedBy, CreatedOn) VALUES
  (1, 1, 'Asha', 'Rao', 'Female', 'demo.user@sample.example', '9876500001', 102, '12 MG Road', 'Camp', 1, 1, '411001',
   'asha.rao', 'PASSWORD_PLACEHOLDER', 3, 2, 1, 'seed', '2025-01-01 09:00:00'),
  (2, 1, 'Vikram', 'Shah', 'Male', 'vikram.shah@sample.example', '9876500002', 101, '5 Marine Drive', 'Churchgate', 1, 1, '400020',
   'vikram.shah', 'Vikram@123', 2, NULL, 1, 'seed', '2025-01-01 09:00:00'),
  (3, 1, 'Meera', 'Iyer', 'Female', 'meera.iyer@sample.example', '9876500003', 301, '8 Anna Salai', NULL, 3, 1, '600002',
   'meera.iyer', 'Meera@123', 2, NULL, 1, 'seed', '2025-01-01 09:00:00'),
  (4, 1, 'Admin', 'User', NULL, 'admin@sample.example', '9876500004', 201, '1 Residency Road', NULL, 2, 1, '560025',
   'admin', 'Admin@123', 1, NULL, 1, 'seed', '2025-01-01 09:00:00');
INSERT INTO Outlets (OutletID, TenantID, UserID, OutletName, OutletAddress, OutletPincode) VALUES
  (1, 1, 1, 'Asha Mobile Point', '12 MG Road, Camp, Pune', '411001'),
  (2, 1, 2, 'Shah Distributors', '5 Marine Drive, Churchgate, Mumbai', '400020');

-- Services: ServiceID = TransactionType = the TransactionEnums value; ServiceCode = its member name (the commission service code).
INSERT INTO Services (ServiceID, ServiceCode, ServiceName, TransactionType) VALUES
  (1, 'AEPS', 'AEPS', 1), (2, 'MATM', 'Micro ATM', 2), (3, 'AEPS_CASH_DEPOSIT', 'AEPS Cash Deposit', 3), (4, 'CMS', 'CMS', 4),
  (5, 'CREDIT_CARD_PAYMENT', 'Credit Card Payment', 5), (6, 'BUS_BOOKING', 'Bus Booking', 6), (7, 'MOBILE_RECHARGE', 'Mobile Recharge', 7),
  (8, 'DTH_RECHARGE', 'DTH Recharge', 8), (9, 'INSURANCE_PAYMENT', 'Insurance Payment', 9), (10, 'CREDIT_CARD_LEAD', 'Credit Card Lead', 10),
  (11, 'PERSONAL_LOAN_LEAD', 'Personal Loan Lead', 11), (12, 'SAVING_ACCOUNT_INDUSIND', 'IndusInd Savings Account', 12),
  (13, 'CURRENT_ACCOUNT_INDUSIND', 'IndusInd Current Account', 13), (14, 'CREDIT_CARD_CREATION', 'Credit Card Creation', 14),
  (15, 'DMT', 'Money Transfer', 15), (16, 'MMTC_GOLD', 'Digital Gold', 16), (17, 'MMTC_SILVER', 'Digital Silver', 17),
  (18, 'SAVING_ACCOUNT_RBL', 'RBL Savings Account', 18);
INSERT INTO UserServices (UserID, TenantID, ServiceID) VALUES
  (1, 1, 5), (1, 1, 6), (1, 1, 7), (1, 1, 8), (1, 1, 9), (1, 1, 15),
  (2, 1, 1), (2, 1, 2), (2, 1, 7), (2, 1, 10), (2, 1, 11);

-- Wallets, each with its opening ledger row; the company wallet's opening balance.
INSERT INTO UserWallets (UserID, TenantID, Balance) VALUES (1, 1, 10000.00), (2, 1, 25000.00), (3, 1, 15000.00), (4, 1, 0.00);
INSERT INTO WalletLedger (UserID, TxnType, Amount, TxnID, Purpose, Status, ClosingBalance, CreatedOn) VALUES
  (1, 'CREDIT', 10000.00, 'OPEN-1', 'Opening balance', 'Success', 10000.00, '2025-01-01 09:00:00'),
  (2, 'CREDIT', 25000.00, 'OPEN-2', 'Opening balance', 'Success', 25000.00, '2025-01-01 09:00:00'),
  (3, 'CREDIT', 15000.00, 'OPEN-3', 'Opening balance', 'Success', 15000.00, '2025-01-01 09:00:00');
INSERT INTO CompanyWalletTransaction (ReferenceId, Amount, TransactionType, Purpose, ClosingBalance, CreatedBy, Status, CreatedOn)
  VALUES ('OPEN-COMPANY', 50000.00, 'Credit', 'Opening balance', 50000.00, 'seed', 'Success', '2025-01-01 09:00:00');

-- Commissions (service code = TransactionEnums member name, Role = RoleID).
INSERT INTO Commissions (ServiceCode, Role, CommissionType, CommissionValue, IsActive, CreatedBy, UpdatedBy) VALUES
  ('MOBILE_RECHARGE', 3, 'Percentage', 2.00, 1, 4, 4), ('MOBILE_RECHARGE', 2, 'Percentage', 0.50, 1, 4, 4),
  ('DTH_RECHARGE', 3, 'Percentage', 3.00, 1, 4, 4), ('INSURANCE_PAYMENT', 3, 'Flat', 10.00, 1, 4, 4),
  ('CREDIT_CARD_PAYMENT', 3, 'Flat', 5.00, 1, 4, 4), ('DMT', 3, 'Percentage', 0.40, 0, 4, 4);

-- Past transactions (and the recharge rows behind the recharge ones).
INSERT INTO Transactions (TransactionID, TenantID, UserID, TransactionType, ApiLogID, ReferenceID, canumber, Amount, Status, CreatedBy, CreatedOn) VALUES
  (1, 1, 1, 7, NULL, 'RCH0001', '9876543210', 199.00, 'Success', '1', '2025-01-10 10:00:00'),
  (2, 1, 1, 8, NULL, 'DTH0001', '300012345', 350.00, 'Success', '1', '2025-01-11 11:00:00'),
  (3, 1, 1, 7, NULL, 'RCH0002', '9876543211', 49.00, 'Failed', '1', '2025-01-12 12:00:00'),
  (4, 1, 2, 15, NULL, 'DMT0001', '9123456780', 1500.00, 'Success', '2', '2025-01-13 13:00:00');
INSERT INTO RechargeTransaction (TenantID, UserID, TransactionType, Amount, CaNumber, OperatorId, ReferenceId, Status, CreatedBy, CreatedOn) VALUES
  (1, 1, 7, 199.00, '9876543210', '11', 'RCH0001', 'Success', '1', '2025-01-10 10:00:00'),
  (1, 1, 8, 350.00, '300012345', '21', 'DTH0001', 'Success', '1', '2025-01-11 11:00:00'),
  (1, 1, 7, 49.00, '9876543211', '11', 'RCH0002', 'Pending', '1', '2025-01-12 12:00:00');
