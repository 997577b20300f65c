-- patch 00001 (config-01-20240101-00001.xml): one table in every account database
if not exists (select 1 from sysobjects where name='PatchSample' and xtype='U')
	create table PatchSample (cNumber nvarchar(50) primary key, dDate datetime)
go
