<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DDemDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefSeq'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDemType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DStatus'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsSupply'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBalQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>