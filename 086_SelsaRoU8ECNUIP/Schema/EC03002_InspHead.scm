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
<s:AttributeType name='DtUnit'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='UnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='GroupType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='GroupCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CstDtCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='QtRule'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='OpTransType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>