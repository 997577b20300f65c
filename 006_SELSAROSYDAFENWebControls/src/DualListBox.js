<script language="javascript">
// DualListBox: moves options between the two lists and keeps the hidden fields
// <control>_LeftListBoxAll / _RightListBoxAll ("text:value,text:value") that the server reads back.
function moveDualList(sourceId, targetId, moveAll, controlId, leftToRight)
{
	var source = document.getElementById(sourceId);
	var target = document.getElementById(targetId);
	for (var i = 0; i < source.options.length; )
	{
		var option = source.options[i];
		if (moveAll || option.selected)
		{
			source.remove(i);
			target.options[target.options.length] = new Option(option.text, option.value);
		}
		else
			i++;
	}
	dualListSave(controlId);
}

function dualListSave(controlId)
{
	document.getElementById(controlId + "_LeftListBoxAll").value = dualListJoin(document.getElementById(controlId + "_JWM_lb"));
	document.getElementById(controlId + "_RightListBoxAll").value = dualListJoin(document.getElementById(controlId + "_JWM_rb"));
}

function dualListJoin(list)
{
	var items = [];
	for (var i = 0; i < list.options.length; i++)
		items.push(list.options[i].text + ":" + list.options[i].value);
	return items.join(",");
}
</script>
