<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='eActiveFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eMpsFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sVersion'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sFoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eFoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sDocDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eDocDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SelectAll'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sInventoryCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eInventoryCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>