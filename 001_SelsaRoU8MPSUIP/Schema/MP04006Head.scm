<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='Version'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VersionDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TbCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TbDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TfCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TfDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='AnchorDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='EndDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='LstProDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanPeriodSDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='EndDays'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='MaxLeadTimeDays'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='InvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ServerTime'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypeMO'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypeRQ'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypeSU'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypeMP'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypeFP'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypeOH'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSTypePU'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MpsPlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MpsPlanDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MrpPlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MrpPlanDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PeggingFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SubstituteFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ReplaceFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DefActiveFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TFPrioty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='OpeningStock'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PastDueProc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ShpConsmpFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>