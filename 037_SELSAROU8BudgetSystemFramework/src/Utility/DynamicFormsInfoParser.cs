/*
 * Reads XML metadata stored in the cell notes of sheet 0 of a CellClass form style. Column notes
 * sit in row 0 and row notes in column 0, so the scans start at index 1. Notes that begin with
 * "<Title" describe archive columns, and notes that begin with "<ItemGroup" describe data item
 * groups. The parser builds an Archive template, CaliberColumn lists keyed by code, and
 * CaliberItemRow lists keyed by archive key. It also tests whether a cell holds number data by
 * crossing its column note with its row note. WriteFormHead is the only method that writes cells.
 */
using System;
using System.Xml;
using System.Collections;
using CELL50LibU;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
	/// <summary>
	/// 格式中的格式代码信息池
	/// </summary>
	public class StyleInfoParser
	{
		private CellClass styleCell;
		
    public const string DataHead = "<ItemGroup";

		private string formTitleHead = "<Title";

    public const string FormNameHead = "<FormName";
    public const string MoneyUnitHead = "<MoneyUnit";

    /// <summary>
    /// Child element whose presence marks a row's ItemGroup note as a dynamic row.
    /// </summary>
    public const string DynamicRowFlag = "Dynamic";

		public StyleInfoParser(CellClass styleCell)
		{
			this.styleCell = styleCell;;
		}

    /// <summary>
    /// Builds an ItemGroup document with one empty-coded Archive per Title column, in column order.
    /// Its Name is the Group of the last Title column found, or "" when there is none.
    /// </summary>
    public XmlDocument GetDynamicCellNoteTemplate()
    {
      XmlDocument doc = new XmlDocument();

      doc.LoadXml("<ItemGroup/>");
      int colCount = styleCell.GetCols(0);
      string groupName = "";
      for (int col = 1; col < colCount; col++)
      {
        string cellNote = styleCell.GetCellNote(col, 0, 0);
        if (cellNote.IndexOf(formTitleHead) == 0)
        {
          XmlDocument fTitleDoc = new XmlDocument();
          fTitleDoc.LoadXml(cellNote);
          string archiveType = fTitleDoc.DocumentElement.Attributes["Type"].Value;

          //FixItemGroup
          XmlElement archive = doc.CreateElement("Archive");
          doc.DocumentElement.AppendChild(archive);
          // Key is the text after the first dot of Type, so "A.Dept" gives "Dept". A Type with no
          // dot makes the index fail.
          archive.SetAttribute("Key", archiveType.Split('.')[1]);
          archive.SetAttribute("Code", "");

          groupName = fTitleDoc.DocumentElement.Attributes["Group"].Value;
        }
      }

      doc.DocumentElement.SetAttribute("Name", groupName);
      return doc;
    }

	  /// <summary>
	  /// A number data cell is always valid. Otherwise the cell's own number type decides, and only
	  /// 1, 5 and 6 pass.
	  /// </summary>
	  public bool IsValidForFormulaComputation(int col, int row)
    {
      if (IsNumberDataCell(col, row)) return true;
      
      //计算执行单表数据关系式时需考虑处理表头内容的单元格
        int numType = styleCell.GetCellNumType(col, row, 0);
	      if (numType==1 || 
          numType==5 ||
          numType==6
          )
        {
          return true;
        }

        return false;
    }
    /// <summary>
    /// 判断是否是数字型数据单元格
    /// </summary>
    /// <param name="styleCell"></param>
    /// <param name="col"></param>
    /// <param name="row"></param>
    /// <returns></returns>
    public bool IsNumberDataCell(int col, int row)
    {
      // The column's metadata is read from row 0 of that column.
      string cellNote = styleCell.GetCellNote(col, 0, 0);
      if (cellNote.IndexOf(DataHead) == 0)
      {
        //是数据项目
        XmlDocument colItemGroupDoc = new XmlDocument();
        colItemGroupDoc.LoadXml(cellNote);
        string colCellDataTargetCode = "";
        XmlNode tempNode = colItemGroupDoc.DocumentElement.SelectSingleNode("Target");
        if (tempNode != null)
        {
          colCellDataTargetCode = tempNode.Attributes["Code"].Value;
        }
        string itemGroupName = colItemGroupDoc.DocumentElement.Attributes["Name"].Value;
        string rowCellNote = styleCell.GetCellNote(0, row, 0);
        if (rowCellNote.IndexOf(DataHead) == 0)
        {
          // The row note may hold several ItemGroup elements side by side. It is wrapped in a root
          // element so it parses as one document, and this replaces the column note in the same
          // XmlDocument.
          colItemGroupDoc.LoadXml("<root>" + rowCellNote + "</root>");
          // Picks the row group whose Name equals the column group's Name.
          XmlNode rowItemGroupNode = colItemGroupDoc.DocumentElement.SelectSingleNode("ItemGroup[@Name='" + itemGroupName + "']");
          if (rowItemGroupNode != null)
          {
            // A column Target takes priority. The row group's Target is used only when the column
            // has none, and it must then exist.
            if (colCellDataTargetCode == "")
            {
              tempNode = rowItemGroupNode.SelectSingleNode("Target");
              colCellDataTargetCode = tempNode.Attributes["Code"].Value;
            }
            // The fourth character of the target code decides. "1101" counts as number data and
            // "1107" does not, and a code shorter than four characters throws.
            if (colCellDataTargetCode[3] != '7') //不是辅助项目
            {
              return true;
            }
          }
        }
      }

      return false;
    }
    /// <summary>
    /// 写格式表头
    /// </summary>
    public void WriteFormHead(string formName, string unit)
    {
      int colCount = styleCell.GetCols(0);
      int rowCount = styleCell.GetRows(0);

      int tempCount = 0;

      // Visits every cell outside row 0 and column 0, one column at a time from top to bottom.
      for (int col = 1; col < colCount; col++)
      {
        for (int row = 1; row < rowCount; row++)
        {
          string cellNote = styleCell.GetCellNote(col, row, 0);

          if(cellNote.IndexOf(FormNameHead) == 0)
          {
            //写表名
            styleCell.S(col, row, 0, formName);
            tempCount++;
          }
          else if(cellNote.IndexOf(MoneyUnitHead) == 0)
          {
            //写金额单位
            styleCell.S(col, row, 0, "金额单位：" + unit);
            tempCount++;
          }
          else
          {
            //Do nothing
          }

          // The scan stops after any two writes. Two FormName cells in an earlier column would end
          // it before a MoneyUnit cell is reached.
          if (tempCount == 2) return;
        }
      }
    }

    /// <summary>
    /// For each Title column note that has a Column child, records its name, data type and column
    /// index under the code after the first dot of Type. Columns that share a code collect in one
    /// list from left to right. Title notes without a Column child are skipped.
    /// </summary>
    public Hashtable GetCaliberColumns()
    {
      Hashtable caliberColumns = new Hashtable();
      XmlDocument doc = new XmlDocument();

      int colCount = styleCell.GetCols(0);

      for (int col = 1; col < colCount; col++)
      {
        string cellNote = styleCell.GetCellNote(col, 0, 0);

        if(cellNote.IndexOf(formTitleHead) == 0)
        {
          // One XmlDocument is reused, and each LoadXml replaces its contents.
          doc.LoadXml(cellNote);
          string archiveType = doc.DocumentElement.SelectSingleNode("@Type").Value;
          string calibCode = archiveType.Split('.')[1];
          XmlNode tempNode;
          tempNode = doc.DocumentElement.SelectSingleNode("Column");
          if (tempNode != null)
          {
            string columnName = tempNode.SelectSingleNode("ColumnName").InnerText;
            string dataType = tempNode.SelectSingleNode("DataType").InnerText;
            int column = col;

            CaliberColumn caliberColumn = new CaliberColumn(columnName, dataType, column);

            ArrayList caliberColumnsArray = null;
            if (caliberColumns.ContainsKey(calibCode))
              caliberColumnsArray = (ArrayList) caliberColumns[calibCode];
            else
            {
              caliberColumnsArray = new ArrayList();
              caliberColumns.Add(calibCode, caliberColumnsArray);
            }
            caliberColumnsArray.Add(caliberColumn);
          }
        }
      }
      return caliberColumns;
    }

    /// <summary>
    /// For each row whose ItemGroup note has a Dynamic child, every Archive gives a CaliberItemRow
    /// of its Code and the row. These are grouped by the Archive's Key, the same key shape that
    /// GetDynamicCellNoteTemplate writes, and kept from top to bottom.
    /// </summary>
    public Hashtable GetDynamicCaliberItemRows()
    {
      Hashtable caliberItemRows = new Hashtable();
      XmlDocument doc = new XmlDocument();
      int rowCount = styleCell.GetRows(0);

      for (int row = 1; row < rowCount; row++)
      {

        string cellNote = styleCell.GetCellNote(0, row, 0);

        if(cellNote.IndexOf(DataHead) == 0)
        {
          doc.LoadXml(cellNote);
          //取行档案规则
          if (doc.DocumentElement.SelectSingleNode(StyleInfoParser.DynamicRowFlag) != null)
          {
            XmlNodeList archives = doc.DocumentElement.SelectNodes("Archive");
            foreach (XmlNode archive in archives)
            {
              // Each Archive must carry both Key and Code attributes.
              string calibKey = archive.Attributes["Key"].Value;
              string calibCode = archive.Attributes["Code"].Value;
              CaliberItemRow caliberItemRow = new CaliberItemRow(calibCode, row);

              ArrayList caliberItemRowsArray = null;
              if (caliberItemRows.ContainsKey(calibKey))
                caliberItemRowsArray = (ArrayList) caliberItemRows[calibKey];
              else
              {
                caliberItemRowsArray = new ArrayList();
                caliberItemRows.Add(calibKey, caliberItemRowsArray);
              }
              caliberItemRowsArray.Add(caliberItemRow);
            }
          }
        }
      }
      return caliberItemRows;
    }
	}

  /// <summary>
  /// 档案栏
  /// </summary>
  public class CaliberColumn
  {
    private string name;
    private string dataType;
    private int col;

    /// <summary>
    /// Set once here and read-only afterwards.
    /// </summary>
    public CaliberColumn(string name, string dataType, int col)
    {
      this.name = name;
      this.dataType = dataType;
      this.col = col;
    }

    public string Name
    {
      get { return name; }
    }

    public string DataType
    {
      get { return dataType; }
    }

    public int Col
    {
      get { return col; }
    }
  }

  /// <summary>
  /// 档案行
  /// </summary>
  public class CaliberItemRow
  {
    private string code;
    private int row;

    /// <summary>
    /// Pairs an archive code with the sheet row where it appears.
    /// </summary>
    public CaliberItemRow(string code, int row)
    {
      this.code = code;
      this.row = row;
    }

    public string Code
    {
      get { return code; }
    }

    public int Row
    {
      get { return row; }
    }
  }
}
