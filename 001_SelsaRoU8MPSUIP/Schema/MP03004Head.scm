<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='sCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MomFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SubFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PurFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Qty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='AuditDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sInvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eInvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>