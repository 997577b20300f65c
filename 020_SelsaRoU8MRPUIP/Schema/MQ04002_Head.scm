<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='SoType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='STCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sSoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eSoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sExCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eExCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sPreDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ePreDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sDocDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eDocDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='RePlanFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SelectAll'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MPSPlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MRPPlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>