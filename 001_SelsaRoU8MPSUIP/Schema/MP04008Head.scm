<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DocCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DocSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DocType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvAttr'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ComUnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Qty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='AuditDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DemDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Status'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ReplaceFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>