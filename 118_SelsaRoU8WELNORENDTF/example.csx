// Imports and exports one document of each kind, as an integration layer does: signed in first,
// then GeneralImport/GeneralExport. Run from bin/ (see the README).
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.WELNOREN.DTF;

var login = new clsLogin();
login.login("MO", "demo", "", "localhost", "2024-02-01", "001", "");
Cryptography.LoginInfo = login.GetLoginInfo();
Cryptography.m_userToken = login.userToken;

var docs = new string[,] {
    { "Bom", "<Bom><Version><BomId>1</BomId><BomType>1</BomType><Version>10</Version><VersionDesc>first</VersionDesc><VersionEffDate>2024-02-01</VersionEffDate></Version><Parent><BomId>1</BomId><InvCode>P001</InvCode><ParentScrap>0</ParentScrap></Parent><Component><BomId>1</BomId><OpComponentId>1</OpComponentId><SortSeq>10</SortSeq><OpSeq>0000</OpSeq><InvCode>C001</InvCode><InvFree_1></InvFree_1><InvFree_2></InvFree_2><InvFree_3></InvFree_3><InvFree_4></InvFree_4><InvFree_5></InvFree_5><InvFree_6></InvFree_6><InvFree_7></InvFree_7><InvFree_8></InvFree_8><InvFree_9></InvFree_9><InvFree_10></InvFree_10><EffBegDate>2024-02-01</EffBegDate><EffEndDate>2099-12-31</EffEndDate><FVFlag>1</FVFlag><BaseQtyN>1</BaseQtyN><BaseQtyD>1</BaseQtyD><CompScrap>0</CompScrap><ByproductFlag>0</ByproductFlag><OptionsId>1</OptionsId><AuxUnitCode></AuxUnitCode><ChangeRate></ChangeRate><AuxBaseQtyN></AuxBaseQtyN><ProductType>1</ProductType><Define_22></Define_22><Define_23></Define_23><Define_24></Define_24><Define_25></Define_25><Define_26></Define_26><Define_27></Define_27><Define_28></Define_28><Define_29></Define_29><Define_30></Define_30><Define_31></Define_31><Define_32></Define_32><Define_33></Define_33><Define_34></Define_34><Define_35></Define_35><Define_36></Define_36><Define_37></Define_37></Component></Bom>" },
    { "MOrder", "<MOrder><Order><ID>1</ID><MoCode>MO0001</MoCode></Order><OrderDetail><ID>1</ID><DID>1</DID><SortSeq>10</SortSeq><InvCode>P001</InvCode><CollectiveFlag>0</CollectiveFlag><Qty>5</Qty></OrderDetail></MOrder>" },
    { "Operation", "<Operation><OperationDetail><OperationId>1</OperationId><OpCode>OP01</OpCode><Description>cut</Description><WcCode>WC01</WcCode></OperationDetail></Operation>" },
    { "PartProLine", "<PartProLine><Header><ID>1</ID><InvCode>P001</InvCode><InvFree_1></InvFree_1><InvFree_2></InvFree_2><InvFree_3></InvFree_3><InvFree_4></InvFree_4><InvFree_5></InvFree_5><InvFree_6></InvFree_6><InvFree_7></InvFree_7><InvFree_8></InvFree_8><InvFree_9></InvFree_9><InvFree_10></InvFree_10><AuxUnitCode></AuxUnitCode></Header><Body><ID>1</ID><DId>1</DId><WcCode>WC01</WcCode><Priority>1</Priority><DailyQty>10</DailyQty></Body></PartProLine>" },
    { "Resource", "<Resource><Header><ID>1</ID><ResCode>R01</ResCode><Description>lathe</Description></Header></Resource>" },
    { "Routing", "<Routing><Version><PRoutingId>1</PRoutingId><RountingType>U8.WELNOREN.EnumRountingType.Standard</RountingType><Version>10</Version></Version><Part><PRoutingId>1</PRoutingId><InvCode>P001</InvCode></Part></Routing>" },
    { "TimeBucket", "<TimeBucket><Header><ID>1</ID><TbCode>TB01</TbCode><Description>weeks</Description></Header><Body><ID>1</ID><SortSeq>1</SortSeq><TbType>1</TbType><Days>7</Days></Body></TimeBucket>" },
    { "TimeFence", "<TimeFence><Header><ID>1</ID><TfCode>TF01</TfCode><Description>near</Description></Header><Body><ID>1</ID><SortSeq>1</SortSeq><DemOrgType>1</DemOrgType><Days>7</Days></Body></TimeFence>" },
    { "WorkCenter", "<WorkCenters><WorkCenter><WcCode>WC01</WcCode><Description>assembly</Description></WorkCenter></WorkCenters>" },
    { "WorkShift", "<WorkShifts><WorkShift><Code>01</Code><Description>day</Description></WorkShift></WorkShifts>" },
    { "ForecastVSes", "<ForecastVSes><ForecastVS><Version>V1</Version><Description>plan</Description><MpsFlag>1</MpsFlag></ForecastVS></ForecastVSes>" },
    { "ATPRules", "<ATPRules><ATPRule><ATPCode>A01</ATPCode><Description>rule</Description><OverDemandDays>1</OverDemandDays><OverSupplyDays>1</OverSupplyDays><InfiniteSupplyDays>9</InfiniteSupplyDays><DemandFlag>1</DemandFlag><SupplyFlag>1</SupplyFlag></ATPRule></ATPRules>" },
    { "WorkHrNote", "<WorkHrNote><WorkhrNote><WorkHrId>1</WorkHrId><DocCode>W01</DocCode><DocDate>2024-02-01</DocDate><MoCode>MO0001</MoCode><MoSeq>1</MoSeq></WorkhrNote></WorkHrNote>" },
    { "OpTransform", "<OpTransforms><OpTransform><DocCode>T01</DocCode><DocDate>2024-02-01</DocDate><TransformType>1</TransformType><MoCode>MO0001</MoCode><MoSeq>1</MoSeq><OpSeq>10</OpSeq><QualifiedQty>1</QualifiedQty><QcFlag>0</QcFlag></OpTransform></OpTransforms>" },
    { "NetDemand", "<NetDemand><Header><ProjectId>1</ProjectId><PlanCode>P01</PlanCode></Header><Body><ProjectId>1</ProjectId><InvCode>P001</InvCode><DueDate>2024-02-20</DueDate><PlanQty>5</PlanQty></Body></NetDemand>" },
    { "Forecast", "<Forecast><Header><ForecastId>1</ForecastId><FoCode>F01</FoCode><DocDate>2024-02-01</DocDate><MpsFlag>1</MpsFlag><FVVersion>V1</FVVersion></Header><Body><ForecastId>1</ForecastId><ForecastDId>1</ForecastDId><InvCode>P001</InvCode><StartDate>2024-02-01</StartDate><EndDate>2024-02-28</EndDate><FQty>5</FQty></Body></Forecast>" },
};
for (int d = 0; d < docs.GetLength(0); d++) {
    var kind = (EnumDocType)Enum.Parse(typeof(EnumDocType), docs[d, 0]);
    IImport import = new GeneralImport();
    try { print(docs[d, 0] + " import: " + import.Import(docs[d, 1], kind, EnumDocOpType.Add) + " " + import.GetErrors()); }
    catch (Exception e) { print(docs[d, 0] + " import: " + e.GetType().Name + ": " + e.Message); }
    try { print(docs[d, 0] + " export: " + ((IExport)new GeneralExport()).Export(kind, "")); }
    catch (Exception e) { print(docs[d, 0] + " export: " + e.GetType().Name + ": " + e.Message); }
}
