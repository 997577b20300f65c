<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='TbId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='TbCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VTid'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='Description'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>