<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='MoId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='MoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='IsWFControl'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VTid'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='CreateUser'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CreateDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CreateTime'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ModifyUser'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ModifyDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ModifyTime'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_11'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_12'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_13'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_14'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_15'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_16'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>