<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='SoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SoSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='SoType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Onhand'><s:datatype dt:type='number'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>