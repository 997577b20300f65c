<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='OperationId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='OpCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Description'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='WcCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='WcDescription'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsSub'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SVendorCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VenName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsRltOption'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Remark'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsBF'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsFee'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsPlanSub'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsReport'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DeliverDays'><s:datatype dt:type='int'/></s:AttributeType>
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
<s:AttributeType name='VTid'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='QTMethod'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DtMethod'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DtRate'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DtNum'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DtStyle'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ProjectCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='QtLevel'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='AqlVal'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='QtRule'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CstDtCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CstDtCodeName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='OpTransType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>