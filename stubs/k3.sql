-- Stand-in for the K3 database's BOM tables that this program reads (through SQLHelper.ClsCNK3):
-- ICBOM (one BOM per parent item) and ICBOMChild (its child lines). Material ids are K3's FItemID.
SET NAMES utf8mb4;
CREATE TABLE IF NOT EXISTS ICBOM (FInterID INT PRIMARY KEY, FItemID INT NOT NULL);
CREATE TABLE IF NOT EXISTS ICBOMChild (FInterID INT NOT NULL, FEntryID INT NOT NULL, FItemID INT NOT NULL, FQty DECIMAL(18,4) NOT NULL DEFAULT 0, PRIMARY KEY (FInterID, FEntryID));
