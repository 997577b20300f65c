<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DDemDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DAuditDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSoSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DIsSupply'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DDemType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDemType1'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DStatus'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBalQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DCountQty1'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DRscDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRscQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DCountQty2'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DSoType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsReplace'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsManual'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DExternalFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>