<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='QTMethod'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DtMethod'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DtRate'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DtNum'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DtStyle'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ProjectCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='QtLevel'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='AqlVal'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>