<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DStartDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DEndDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DResQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DWorkHour'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>