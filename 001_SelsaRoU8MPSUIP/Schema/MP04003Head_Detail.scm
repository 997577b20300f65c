<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='InvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ProjectId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='PartId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='InvAddCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvStd'><s:datatype dt:type='string'/></s:AttributeType>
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
<s:AttributeType name='ComUnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvAttr'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvAdvance'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='RePlan'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SRPolicy'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SupplyDay'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='InvDefine_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_11'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_12'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_13'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_14'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_15'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvDefine_16'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SafeQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='Rounded'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VarLeadTime'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='FixQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='MinQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='MulQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='SubDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='SoSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='Merge'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='OnHand'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='VarBase'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='MaxQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='BasEngineerFigNo'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>