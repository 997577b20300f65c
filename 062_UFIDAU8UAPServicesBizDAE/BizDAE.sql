-- The BizDAE metadata database: the tables the configuration service keeps the metadata in (each element as its XML
-- in MetaInfo), the script cache of the data service and the locale function the cache is keyed by.
CREATE TABLE BD_BusinessObjects (MetaID nvarchar(100) NOT NULL PRIMARY KEY, Name nvarchar(200) NOT NULL, ProjectNo nvarchar(50) NULL,
    SubNo nvarchar(50) NULL, MetaInfo ntext NOT NULL, Description nvarchar(500) NULL)
CREATE TABLE BD_Entities (MetaID nvarchar(100) NOT NULL PRIMARY KEY, Name nvarchar(200) NOT NULL, ProjectNo nvarchar(50) NULL,
    SubNo nvarchar(50) NULL, MetaInfo ntext NOT NULL, Description nvarchar(500) NULL)
CREATE TABLE BD_Tables (MetaID nvarchar(100) NOT NULL PRIMARY KEY, Name nvarchar(200) NOT NULL, ProjectNo nvarchar(50) NULL,
    SubNo nvarchar(50) NULL, MetaInfo ntext NOT NULL, Description nvarchar(500) NULL)
CREATE TABLE BD_EntityRelations (RelationID nvarchar(100) NOT NULL PRIMARY KEY, ProjectNo nvarchar(50) NOT NULL,
    EntityID nvarchar(100) NOT NULL, PropertyName nvarchar(200) NOT NULL, RefEntityID nvarchar(100) NOT NULL, RefPropertyName nvarchar(200) NOT NULL)
CREATE TABLE BD_Enums (EnumID nvarchar(100) NOT NULL, LanguageID nvarchar(20) NOT NULL, MetaInfo ntext NOT NULL, PRIMARY KEY (EnumID, LanguageID))
CREATE TABLE BD_CacheScripts (BOID nvarchar(100) NOT NULL, FuncName nvarchar(200) NOT NULL, LanguageID nvarchar(20) NOT NULL,
    DynSetting nvarchar(4000) NOT NULL, DynSettingExceptWhere nvarchar(4000) NOT NULL, RelEntities nvarchar(4000) NULL, Script ntext NOT NULL,
    [timestamp] timestamp NOT NULL)
GO
CREATE FUNCTION dbo.UDF_GetLocaleID() RETURNS nvarchar(20) AS BEGIN RETURN N'zh-CN' END
GO
