<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DSortSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DOpSeq'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDescription'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DWcCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DWcDescription'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSubFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSVendorCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DVenName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQualifiedQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DRefusedQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DScrapQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DWorkHr'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DUnCompletedQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DCompletedQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DFinishingQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsWs'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DMoRoutingDId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DOpUnitCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DOpUnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DChangeRate'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DAuxMoQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DAuxUnCompletedQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DPerWorkHr'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DRemark'><s:datatype dt:type='string'/></s:AttributeType>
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
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>