<script language="javascript">
// TreeListSelect: picks firms, firm sorts or indexes from the tree (or the flat list) into the right-hand
// list, and keeps the hidden field <control>_RightListContent ("value>text>value>text") the server reads back.
// Select rules: FirmSort_E takes entities only, FirmSort_S firm sorts only, Index any node.
function Control_onclick(controlId, selectRule, action)
{
	var right = document.getElementById(controlId + "_rightList");
	if (action == "DelSelected" || action == "DelAll")
	{
		for (var i = right.options.length - 1; i >= 0; i--)
			if (action == "DelAll" || right.options[i].selected)
				right.remove(i);
	}
	else
	{
		var useTree = document.getElementById(controlId + "_radTV") == null || document.getElementById(controlId + "_radTV").checked;
		var view = document.getElementById(controlId + (useTree ? "_tv" : "_leftList"));
		var links = view.getElementsByTagName("a");
		var selectedIndex = treeListSelectedIndex(view);
		for (var j = 0; j < links.length; j++)
		{
			var link = links[j];
			if (action == "AddSelected" && link.getAttribute("data-index") != selectedIndex)
				continue;
			var item = treeListItem(link);
			if (!treeListFits(item, selectRule) || treeListHas(right, item.value))
				continue;
			right.options[right.options.length] = new Option(item.text, item.value);
		}
	}
	var content = [];
	for (var k = 0; k < right.options.length; k++)
		content.push(right.options[k].value + ">" + right.options[k].text);
	document.getElementsByName(controlId + "_RightListContent")[0].value = content.join(">");
}

// the tree posts its selected node index in the hidden input it renders first
function treeListSelectedIndex(view)
{
	var inputs = view.getElementsByTagName("input");
	return inputs.length > 0 ? inputs[0].value : "";
}

// a node of a firm tree carries "code&name&property&..." in data-node; a list node its code in data-id
function treeListItem(link)
{
	var data = link.getAttribute("data-node");
	if (data)
	{
		var parts = data.split("&");
		return { value: parts[0], text: parts.length > 1 && parts[1] ? parts[1] : link.innerText || link.textContent, property: parts.length > 2 ? parts[2] : "" };
	}
	return { value: link.getAttribute("data-id"), text: link.innerText || link.textContent, property: "E" };
}

function treeListFits(item, selectRule)
{
	if (!item.value)
		return false;
	if (selectRule == "FirmSort_E")
		return item.property == "" || item.property == "E";
	if (selectRule == "FirmSort_S")
		return item.property == "S";
	return true;
}

function treeListHas(list, value)
{
	for (var i = 0; i < list.options.length; i++)
		if (list.options[i].value == value)
			return true;
	return false;
}

// Enter on the tree adds the selected node, as a double click does
function tv_onkeydown()
{
	var e = window.event;
	if (e && e.keyCode == 13 && e.srcElement && e.srcElement.ondblclick)
		e.srcElement.ondblclick();
}
</script>
