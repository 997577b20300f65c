-- The SQL-framework database (catalog SQLFramework, the session's "DAC" connection) with one query framework:
-- SelsaRo.U8.Framework.DAC.InventoryByClass, the inventories of a class, only the ones in use unless OnlyInUse is false.
CREATE TABLE SQLLibrary (
    SQLID nvarchar(100) NOT NULL PRIMARY KEY,
    SQLType nvarchar(10) NOT NULL,
    SQLText ntext NULL,
    SQLSchemaText ntext NULL,
    IsSQLIL smallint NOT NULL DEFAULT 0,
    CommandType nvarchar(20) NOT NULL DEFAULT 'Text',
    SQLDescription nvarchar(255) NULL)
GO
CREATE TABLE SQLFrameworkLibrary (
    FrameworkID nvarchar(100) NOT NULL PRIMARY KEY,
    FrameworkType nvarchar(10) NOT NULL,
    FrameworkDescription nvarchar(255) NULL,
    QuerySQLID nvarchar(100) NULL,
    InsertSQLID nvarchar(100) NULL,
    UpdateSQLID nvarchar(100) NULL,
    DeleteSQLID nvarchar(100) NULL)
GO
INSERT INTO SQLLibrary (SQLID, SQLType, SQLText, SQLSchemaText, IsSQLIL, CommandType, SQLDescription) VALUES (
    N'InventoryByClass', N'SELECT',
    N'<%@ CodeTemplate Language="C#" TargetLanguage="T-SQL" %>
<%@ Property Name="OnlyInUse" Type="System.Boolean" Default="true" %>
SELECT cInvCode, cInvName, cInvStd FROM Inventory WHERE cInvCCode = @cInvCCode<% if (OnlyInUse) { %> AND dEDate IS NULL<% } %> ORDER BY cInvCode',
    N'<SQLFramework FrameworkType="QUERY" xmlns="http://tempuri.org/SQLSchema.xsd"><SQL SQLType="SELECT"><ControlParameters><ControlParameter Name="OnlyInUse" Type="Boolean" Default="true" /></ControlParameters><CommandParameters><CommandParameter Name="@cInvCCode" Type="String" Size="12" isNullable="false" /></CommandParameters></SQL></SQLFramework>',
    1, N'Text', N'Inventories of a class')
GO
INSERT INTO SQLFrameworkLibrary (FrameworkID, FrameworkType, FrameworkDescription, QuerySQLID)
    VALUES (N'SelsaRo.U8.Framework.DAC.InventoryByClass', N'QUERY', N'Inventories of a class', N'InventoryByClass')
GO
