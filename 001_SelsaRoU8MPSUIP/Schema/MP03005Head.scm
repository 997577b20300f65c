<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='sCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='COFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='EOFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='FOFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='QOFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='POFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='SOFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='MOFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='FPFlag'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>