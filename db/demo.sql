-- 演示数据: 首次启动时载入空数据库 (scripts/start.sh)
SET NAMES utf8mb4;
INSERT INTO Gy_Department (HItemID, HNumber, HName) VALUES (1, '01', '一车间'), (2, '02', '二车间'), (3, '03', '包装车间');
INSERT INTO Gy_Material (HItemID, HNumber, HName) VALUES (101, 'P001', '成品甲'), (102, 'P002', '半成品乙'), (103, 'M001', '原料丙'), (104, 'M002', '原料丁');
INSERT INTO Gy_Process (HItemID, HNumber, HName) VALUES (1, 'G01', '下料'), (2, 'G02', '组装');
INSERT INTO Gy_FeeItem (HItemID, HNumber, HName) VALUES (1, 'F01', '冷水'), (2, 'F02', '热水'), (3, 'F03', '空调');
INSERT INTO Xt_AccountPeriod (HYear, HPeriod, HBeginDate, HEndFlag) VALUES (2026, 10, '2026-10-01', 1), (2026, 11, '2026-11-01', 1), (2026, 12, '2026-12-01', 0);
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES ('demo', 'CB_ItemMoneyBill'), ('demo', 'CB_ItemMoneyBill_Edit'), ('demo', 'CB_ItemMoneyBill_Check'),
  ('demo', 'CB_ItemMoneyBill_Close'), ('demo', 'CB_ItemMoneyBill_Delete');
-- K3 BOM: 成品甲(101) = 半成品乙 + 原料丙; 半成品乙(102) = 原料丁
INSERT INTO ICBOM (FInterID, FItemID) VALUES (1, 101), (2, 102);
INSERT INTO ICBOMChild (FInterID, FEntryID, FItemID, FQty) VALUES (1, 1, 102, 1), (1, 2, 103, 2), (2, 1, 104, 3);
INSERT INTO CB_MaterMoneyCost (HYear, HPeriod, HBillType, HDate, HRemark, HDeptID, HMaterID, HQty, HPrice, HPrice_New, HPrice_H, HPrice_L, HMoney) VALUES
  (2026, 11, '1812', '2026-11-30', '演示', 1, 102, 10, 5, 5.5, 6, 4.5, 50), (2026, 11, '1812', '2026-11-30', '演示', 1, 103, 20, 2, 2.2, 2.5, 1.8, 40),
  (2026, 11, '1812', '2026-11-30', '演示', 2, 104, 30, 1, 1.1, 1.2, 0.9, 30);
INSERT INTO CB_PayMoneyCost (HYear, HPeriod, HBillType, HDate, HRemark, HDeptID, HMaterID, HProcID, HQty, HPrice, HMoney, HFixPrice) VALUES
  (2026, 11, '1813', '2026-11-30', '演示', 1, 102, 1, 10, 1.5, 15, 1.5), (2026, 11, '1813', '2026-11-30', '演示', 2, 104, 2, 30, 0.5, 15, 0.5);
INSERT INTO CB_EntrustMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HQty, HPrice, HMoney) VALUES (2026, 11, 1, 103, 20, 0.5, 10);
INSERT INTO CB_ItemMoneyCost (HYear, HPeriod, HDeptID, HMaterID, HRate, HMoney) VALUES (2026, 11, 1, 102, 0.5556, 20), (2026, 11, 1, 103, 0.4444, 16);
INSERT INTO CB_ItemMoneyBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HDeptID, HBillStatus, HMaker) VALUES
  (1, 'FY202611001', '2026-11-30', 2026, 11, 1, 1, 'demo'), (2, 'FY202611002', '2026-11-30', 2026, 11, 2, 1, 'demo');
INSERT INTO CB_ItemMoneyBillSub (HInterID, HEntryID, HItemID, HBeginQty, HEndQty, HMissQty, HQty, HPrice, HMoney) VALUES
  (1, 1, 1, 100, 130, 0, 30, 0.4, 12), (1, 2, 2, 50, 60, 0, 10, 2.4, 24), (2, 1, 1, 200, 220, 2, 22, 0.4, 8.8), (2, 2, 3, 0, 100, 0, 100, 0.5, 50);
