<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DSortSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DWsCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DWsDescription'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DEmployCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DEmployeeName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DEQId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DEQCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DMachineName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DMachineStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DMachineType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQualifiedQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DRefusedQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DScrapQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DWorkHr'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DUnCompletedQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DFinishingQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DMoRoutingShiftId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DAuxQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DUnCompletedAuxQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DQualifiedReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQualifiedReasonDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefusedReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefusedReasonDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DScrapReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DScrapReasonDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_22'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_23'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_24'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_25'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_26'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_27'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_28'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_29'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_30'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_31'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_32'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_33'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_34'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_35'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_36'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_37'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DReasonDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>