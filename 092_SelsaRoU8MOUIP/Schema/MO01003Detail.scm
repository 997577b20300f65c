<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DWcCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DWcDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DPriority'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DChangeRate'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DDailyQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DAuxDailyQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DIdentCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIdentDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>