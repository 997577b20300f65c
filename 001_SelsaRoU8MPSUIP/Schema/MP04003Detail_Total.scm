<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DSoType'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DSoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSoSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DSoDId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DSDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DEDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DOrdQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DForeQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DRelQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DPurQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DSubQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DMomQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DPlanQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DCountQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DOnhandQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DReplQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>