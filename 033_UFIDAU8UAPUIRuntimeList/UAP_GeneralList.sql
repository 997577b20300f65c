-- The general lists, in each account's metadata database (UFMeta_<account>): one row per list, its definition in
-- MetaXml (read by UFGeneralListMeta). The sample list shows the account's print templates (vouchertemplates); its
-- column set and filter are ColSet/UAP_VoucherTemplates.xml and Filter/UAP_VoucherTemplates.xml.
CREATE TABLE UAP_GeneralList (
    MetaID  nvarchar(100) NOT NULL PRIMARY KEY,
    Name    nvarchar(200) NOT NULL,
    MetaXml ntext         NOT NULL
)
GO
INSERT INTO UAP_GeneralList (MetaID, Name, MetaXml) VALUES ('UAP_VoucherTemplates', N'打印模板列表', N'
<UFGeneralList MetaID="UAP_VoucherTemplates" Name="打印模板列表">
  <DisplaySet ShowPagenationPanel="true" DefaultPageSize="20" />
  <DataAccess Type="sqlquery">
    <Setting type="SQL">
      <select>SELECT vt_id, vt_name, vt_cardnumber</select>
      <from>FROM vouchertemplates</from>
      <where>WHERE vt_templatemode=1 </where>
    </Setting>
  </DataAccess>
  <ColumnSet ColumnSetID="UAP_VoucherTemplates" />
  <FilterSet FilterSetID="UAP_VoucherTemplates" />
  <Toolbars>
    <Toolbar Id="Common" Text="通用">
      <Item Id="Filter" Text="过滤" Description="过滤列表" EventType="Column" />
      <Item Id="ColumnSet" Text="栏目" Description="设置列表的栏目" EventType="ColumnSet" />
      <Item Id="Refresh" Text="刷新" Description="刷新列表" EventType="Refresh" ShortKey="F5" />
    </Toolbar>
    <Toolbar Id="Print" Text="打印">
      <Item Id="Print" Text="打印" Description="打印列表" EventType="Print" ShortKey="CtrlP" />
      <Item Id="Preview" Text="预览" Description="打印预览" EventType="Preview" />
      <Item Id="Export" Text="输出" Description="输出到Excel" EventType="ExportExcel" UseInType="ToolbarAndContextMenu" />
    </Toolbar>
  </Toolbars>
</UFGeneralList>')
GO
