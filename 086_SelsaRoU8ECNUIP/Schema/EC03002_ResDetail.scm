<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DResSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DResCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DResDescription'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DResActivity'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBaseType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBaseQtyN'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DBaseQtyD'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DPlanFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DResQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DEfficiencyRate'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DFeeType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsCrp'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>