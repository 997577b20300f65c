<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='MpsFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='sCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='eCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='selType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TbCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TbDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Version'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ActiveFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='PlanType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>