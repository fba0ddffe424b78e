-- 成本核算数据库 (MariaDB, utf8mb4). 表名区分大小写, 与程序中的写法一致.
SET NAMES utf8mb4;

-- 基础资料 (由ERP其他模块维护)
CREATE TABLE IF NOT EXISTS Gy_Department (HItemID INT PRIMARY KEY, HNumber VARCHAR(50) NOT NULL, HName VARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS Gy_Material (HItemID INT PRIMARY KEY, HNumber VARCHAR(50) NOT NULL, HName VARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS Gy_Process (HItemID INT PRIMARY KEY, HNumber VARCHAR(50) NOT NULL, HName VARCHAR(100) NOT NULL);
-- 费用项目
CREATE TABLE IF NOT EXISTS Gy_FeeItem (HItemID INT PRIMARY KEY, HNumber VARCHAR(50) NOT NULL, HName VARCHAR(100) NOT NULL);
-- 会计期间
CREATE TABLE IF NOT EXISTS Xt_AccountPeriod (HYear INT NOT NULL, HPeriod INT NOT NULL, HBeginDate DATE NOT NULL, HEndFlag INT NOT NULL DEFAULT 0, PRIMARY KEY (HYear, HPeriod));
-- 用户权限 (Security_Log) 与部门权限 (Sub_SQLWhere)
CREATE TABLE IF NOT EXISTS Gy_UserRight (HUserName VARCHAR(50) NOT NULL, HRightName VARCHAR(100) NOT NULL, PRIMARY KEY (HUserName, HRightName));
CREATE TABLE IF NOT EXISTS Gy_UserDeptRight (HUserName VARCHAR(50) NOT NULL, HDeptID INT NOT NULL, PRIMARY KEY (HUserName, HDeptID));

-- 材料成本 (材料成本导入, 核算)
CREATE TABLE IF NOT EXISTS CB_MaterMoneyCost (
  HInterID INT AUTO_INCREMENT PRIMARY KEY, HYear INT NOT NULL, HPeriod INT NOT NULL, HBillType VARCHAR(20), HDate DATETIME, HRemark VARCHAR(200),
  HDeptID INT NOT NULL, HMaterID INT NOT NULL, HQty DECIMAL(18,4) NOT NULL DEFAULT 0, HPrice DECIMAL(18,6) NOT NULL DEFAULT 0,
  HPrice_New DECIMAL(18,6) NOT NULL DEFAULT 0, HPrice_H DECIMAL(18,6) NOT NULL DEFAULT 0, HPrice_L DECIMAL(18,6) NOT NULL DEFAULT 0,
  HMoney DECIMAL(18,2) NOT NULL DEFAULT 0, HSumMoney DECIMAL(18,2) NOT NULL DEFAULT 0, HRate DECIMAL(18,6) NOT NULL DEFAULT 0);
-- 工资成本 (工资成本导入)
CREATE TABLE IF NOT EXISTS CB_PayMoneyCost (
  HInterID INT AUTO_INCREMENT PRIMARY KEY, HYear INT NOT NULL, HPeriod INT NOT NULL, HBillType VARCHAR(20), HDate DATETIME, HRemark VARCHAR(200),
  HDeptID INT NOT NULL, HMaterID INT NOT NULL, HProcID INT NOT NULL DEFAULT 0, HQty DECIMAL(18,4) NOT NULL DEFAULT 0, HPrice DECIMAL(18,6) NOT NULL DEFAULT 0,
  HPrice_New DECIMAL(18,6) NOT NULL DEFAULT 0, HPrice_H DECIMAL(18,6) NOT NULL DEFAULT 0, HPrice_L DECIMAL(18,6) NOT NULL DEFAULT 0,
  HMoney DECIMAL(18,2) NOT NULL DEFAULT 0, HSumMoney DECIMAL(18,2) NOT NULL DEFAULT 0, HRate DECIMAL(18,6) NOT NULL DEFAULT 0, HFixPrice DECIMAL(18,6) NOT NULL DEFAULT 0);
-- 费用单 (表头, 表体)
CREATE TABLE IF NOT EXISTS CB_ItemMoneyBillMain (
  HInterID INT PRIMARY KEY, HBillNo VARCHAR(50) NOT NULL, HDate DATETIME, HYear INT NOT NULL, HPeriod INT NOT NULL, HDeptID INT NOT NULL,
  HBillStatus INT NOT NULL DEFAULT 1, HMaker VARCHAR(50) NOT NULL DEFAULT '', HChecker VARCHAR(50) NOT NULL DEFAULT '', HCheckDate DATETIME NULL,
  HCloseMan VARCHAR(50) NOT NULL DEFAULT '', HDeleteMan VARCHAR(50) NOT NULL DEFAULT '', HRemark VARCHAR(200) NOT NULL DEFAULT '');
CREATE TABLE IF NOT EXISTS CB_ItemMoneyBillSub (
  HInterID INT NOT NULL, HEntryID INT NOT NULL, HItemID INT NOT NULL, HBeginQty DECIMAL(18,4) NOT NULL DEFAULT 0, HEndQty DECIMAL(18,4) NOT NULL DEFAULT 0,
  HMissQty DECIMAL(18,4) NOT NULL DEFAULT 0, HQty DECIMAL(18,4) NOT NULL DEFAULT 0, HPrice DECIMAL(18,6) NOT NULL DEFAULT 0, HMoney DECIMAL(18,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (HInterID, HEntryID));
-- 费用分摊结果 (成本费用核算)
CREATE TABLE IF NOT EXISTS CB_ItemMoneyCost (
  HInterID INT AUTO_INCREMENT PRIMARY KEY, HYear INT NOT NULL, HPeriod INT NOT NULL, HDeptID INT NOT NULL, HMaterID INT NOT NULL,
  HRate DECIMAL(18,6) NOT NULL DEFAULT 0, HMoney DECIMAL(18,2) NOT NULL DEFAULT 0);
-- 委外成本 (由ERP其他模块填写)
CREATE TABLE IF NOT EXISTS CB_EntrustMoneyCost (
  HInterID INT AUTO_INCREMENT PRIMARY KEY, HYear INT NOT NULL, HPeriod INT NOT NULL, HDeptID INT NOT NULL, HMaterID INT NOT NULL,
  HQty DECIMAL(18,4) NOT NULL DEFAULT 0, HPrice DECIMAL(18,6) NOT NULL DEFAULT 0, HMoney DECIMAL(18,2) NOT NULL DEFAULT 0);

-- 列表视图: hmainid, hsubid, 年, 月 与打印用列 (会计月, 日期, 业户代码, 业户, 费用项目, 数量, 单价, 金额, 损耗, 开始数值, 结束数值)
CREATE OR REPLACE VIEW h_v_CB_AccMateOutPriceList AS
SELECT a.HInterID AS hmainid, 0 AS hsubid, a.HYear AS 年, a.HPeriod AS 月, CONCAT(a.HYear, '-', LPAD(a.HPeriod, 2, '0')) AS 会计月, a.HDate AS 日期,
  d.HNumber AS 业户代码, d.HName AS 业户, m.HNumber AS 产品代码, m.HName AS 产品, CAST(NULL AS CHAR(100)) AS 费用项目,
  a.HQty AS 数量, a.HPrice AS 单价, a.HMoney AS 金额, a.HPrice_New AS 最新单价, a.HPrice_H AS 最高单价, a.HPrice_L AS 最低单价, a.HSumMoney AS 总费用, a.HRate AS 比例,
  CAST(NULL AS DECIMAL(18,4)) AS 损耗, CAST(NULL AS DECIMAL(18,4)) AS 开始数值, CAST(NULL AS DECIMAL(18,4)) AS 结束数值, a.HRemark AS 备注, a.HDeptID, a.HMaterID
FROM CB_MaterMoneyCost a LEFT JOIN Gy_Department d ON d.HItemID = a.HDeptID LEFT JOIN Gy_Material m ON m.HItemID = a.HMaterID;

CREATE OR REPLACE VIEW h_v_CB_PayMoneyCostList AS
SELECT a.HInterID AS hmainid, 0 AS hsubid, a.HYear AS 年, a.HPeriod AS 月, CONCAT(a.HYear, '-', LPAD(a.HPeriod, 2, '0')) AS 会计月, a.HDate AS 日期,
  d.HNumber AS 业户代码, d.HName AS 业户, m.HNumber AS 产品代码, m.HName AS 产品, p.HName AS 工序, CAST(NULL AS CHAR(100)) AS 费用项目,
  a.HQty AS 数量, a.HPrice AS 单价, a.HMoney AS 金额, a.HFixPrice AS 定额, a.HPrice_New AS 最新单价, a.HPrice_H AS 最高单价, a.HPrice_L AS 最低单价, a.HSumMoney AS 总费用, a.HRate AS 比例,
  CAST(NULL AS DECIMAL(18,4)) AS 损耗, CAST(NULL AS DECIMAL(18,4)) AS 开始数值, CAST(NULL AS DECIMAL(18,4)) AS 结束数值, a.HRemark AS 备注, a.HDeptID, a.HMaterID, a.HProcID
FROM CB_PayMoneyCost a LEFT JOIN Gy_Department d ON d.HItemID = a.HDeptID LEFT JOIN Gy_Material m ON m.HItemID = a.HMaterID LEFT JOIN Gy_Process p ON p.HItemID = a.HProcID;

CREATE OR REPLACE VIEW h_v_CB_EntrustMoneyCostList AS
SELECT a.HInterID AS hmainid, 0 AS hsubid, a.HYear AS 年, a.HPeriod AS 月, CONCAT(a.HYear, '-', LPAD(a.HPeriod, 2, '0')) AS 会计月, CAST(NULL AS DATETIME) AS 日期,
  d.HNumber AS 业户代码, d.HName AS 业户, m.HNumber AS 产品代码, m.HName AS 产品, CAST(NULL AS CHAR(100)) AS 费用项目,
  a.HQty AS 数量, a.HPrice AS 单价, a.HMoney AS 金额,
  CAST(NULL AS DECIMAL(18,4)) AS 损耗, CAST(NULL AS DECIMAL(18,4)) AS 开始数值, CAST(NULL AS DECIMAL(18,4)) AS 结束数值, a.HDeptID, a.HMaterID
FROM CB_EntrustMoneyCost a LEFT JOIN Gy_Department d ON d.HItemID = a.HDeptID LEFT JOIN Gy_Material m ON m.HItemID = a.HMaterID;

CREATE OR REPLACE VIEW h_v_CB_ItemMoneyCostList AS
SELECT a.HInterID AS hmainid, 0 AS hsubid, a.HYear AS 年, a.HPeriod AS 月, CONCAT(a.HYear, '-', LPAD(a.HPeriod, 2, '0')) AS 会计月, CAST(NULL AS DATETIME) AS 日期,
  d.HNumber AS 业户代码, d.HName AS 业户, m.HNumber AS 产品代码, m.HName AS 产品, CAST(NULL AS CHAR(100)) AS 费用项目,
  CAST(NULL AS DECIMAL(18,4)) AS 数量, CAST(NULL AS DECIMAL(18,6)) AS 单价, a.HRate AS 比例, a.HMoney AS 金额,
  CAST(NULL AS DECIMAL(18,4)) AS 损耗, CAST(NULL AS DECIMAL(18,4)) AS 开始数值, CAST(NULL AS DECIMAL(18,4)) AS 结束数值, a.HDeptID, a.HMaterID
FROM CB_ItemMoneyCost a LEFT JOIN Gy_Department d ON d.HItemID = a.HDeptID LEFT JOIN Gy_Material m ON m.HItemID = a.HMaterID;

CREATE OR REPLACE VIEW h_v_CB_ItemMoneyBillList AS
SELECT a.HInterID AS hmainid, b.HEntryID AS hsubid, a.HBillNo AS 单据号, a.HDate AS 日期, a.HYear AS 年, a.HPeriod AS 月, CONCAT(a.HYear, '-', LPAD(a.HPeriod, 2, '0')) AS 会计月,
  d.HNumber AS 业户代码, d.HName AS 业户, f.HNumber AS 项目代码, f.HName AS 费用项目,
  b.HBeginQty AS 开始数值, b.HEndQty AS 结束数值, b.HMissQty AS 损耗, b.HQty AS 数量, b.HPrice AS 单价, b.HMoney AS 金额,
  a.HMaker AS 制单人, a.HChecker AS 审核人, a.HCheckDate AS 审核日期, a.HCloseMan AS 关闭人, a.HDeleteMan AS 作废人, a.HRemark AS 备注, a.HDeptID, b.HItemID
FROM CB_ItemMoneyBillMain a JOIN CB_ItemMoneyBillSub b ON b.HInterID = a.HInterID
  LEFT JOIN Gy_Department d ON d.HItemID = a.HDeptID LEFT JOIN Gy_FeeItem f ON f.HItemID = b.HItemID;

CREATE OR REPLACE VIEW h_v_CB_ItemMoneyBill_TmpList AS
SELECT a.HInterID AS hmainid, b.HEntryID AS hsubid, a.HBillNo AS 单据号, a.HDate AS 日期, a.HYear AS 年, a.HPeriod AS 月, CONCAT(a.HYear, '-', LPAD(a.HPeriod, 2, '0')) AS 会计月,
  d.HNumber AS 业户代码, d.HName AS 业户, f.HNumber AS 项目代码, f.HName AS 费用项目,
  b.HBeginQty AS 开始数值, b.HEndQty AS 结束数值, b.HMissQty AS 损耗, b.HQty AS 数量, b.HPrice AS 单价, b.HMoney AS 金额,
  a.HMaker AS 制单人, a.HChecker AS 审核人, a.HCloseMan AS 关闭人, a.HDeleteMan AS 作废人, a.HDeptID, b.HItemID AS HMaterID
FROM CB_ItemMoneyBillMain a JOIN CB_ItemMoneyBillSub b ON b.HInterID = a.HInterID
  LEFT JOIN Gy_Department d ON d.HItemID = a.HDeptID LEFT JOIN Gy_FeeItem f ON f.HItemID = b.HItemID;

-- BOM成本分析: BOM(FInterID)的每个子项在该年/期间的四项成本
DROP PROCEDURE IF EXISTS h_p_CB_BOMCost;
DELIMITER //
CREATE PROCEDURE h_p_CB_BOMCost(IN pBomID INT, IN pYear INT, IN pPeriod INT)
BEGIN
  SELECT c.FItemID AS hmaterid, m.HNumber AS 物料代码, m.HName AS 物料名称, c.FQty AS 用量,
    COALESCE((SELECT SUM(x.HMoney) FROM CB_MaterMoneyCost x WHERE x.HMaterID = c.FItemID AND x.HYear = pYear AND x.HPeriod = pPeriod), 0) AS 材料成本,
    COALESCE((SELECT SUM(x.HMoney) FROM CB_ItemMoneyCost x WHERE x.HMaterID = c.FItemID AND x.HYear = pYear AND x.HPeriod = pPeriod), 0) AS 费用成本,
    COALESCE((SELECT SUM(x.HMoney) FROM CB_PayMoneyCost x WHERE x.HMaterID = c.FItemID AND x.HYear = pYear AND x.HPeriod = pPeriod), 0) AS 工资成本,
    COALESCE((SELECT SUM(x.HMoney) FROM CB_EntrustMoneyCost x WHERE x.HMaterID = c.FItemID AND x.HYear = pYear AND x.HPeriod = pPeriod), 0) AS 委外成本
  FROM ICBOMChild c LEFT JOIN Gy_Material m ON m.HItemID = c.FItemID
  WHERE c.FInterID = pBomID
  ORDER BY c.FEntryID;
END //
DELIMITER ;

-- 列表的列宽与列顺序 (保存列宽/默认列宽), 按窗体名(Name)与用户
CREATE TABLE IF NOT EXISTS Xt_GridView (HModName VARCHAR(100) NOT NULL, HUserName VARCHAR(50) NOT NULL, HColName VARCHAR(100) NOT NULL,
  HIndex INT NOT NULL, HWidth INT NOT NULL, PRIMARY KEY (HModName, HUserName, HColName));
