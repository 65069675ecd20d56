/*
 * Saves a ListView to a CSV file: first a header row of column texts, then one row per item with
 * all of its sub-items. Every cell is wrapped in double quotes, with inner quotes doubled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

public class ListViewToCSVClass
{
	/// <summary>
	/// The text is built in memory first. Only the file write is guarded, and its error is shown in
	/// a message box instead of being thrown.
	/// </summary>
	public static void ListViewToCSV(ListView listView, string filePath) 
    {
	    StringBuilder result = new StringBuilder();
	    WriteColumnCSVRow(result, listView.Columns);
	    WriteItemCSVRow(result, listView.Items);

	    try
	    {
	        File.WriteAllText(filePath, result.ToString());
	    }
	    catch (Exception ex)
	    {
	        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
	    }
	}
	
    private static void WriteColumnCSVRow(StringBuilder result, ListView.ColumnHeaderCollection column) 
    {
	    bool firstCell = true;
	    for (int columnCount = 0; columnCount < column.Count; columnCount++) 
        { 
		    if (!firstCell)
			    result.Append(",");
		    firstCell = false;
		    // A header reading Say "Hi" is written as "Say ""Hi""".
		    result.Append(string.Format("\"{0}\"", column[columnCount].Text.Replace("\"", "\"\"")));
	    }
	    result.AppendLine();
	}
	
    private static void WriteItemCSVRow(StringBuilder result, ListView.ListViewItemCollection items) 
    {
		for (int i = 0; i < items.Count; i++) 
        {
            bool firstCell = true;
            // The cell count follows each item's SubItems, not the number of columns.
            for (int columnCount = 0; columnCount < items[i].SubItems.Count; columnCount++) 
            { 
				if (!firstCell)
		            result.Append(",");
				firstCell = false;
				result.Append(string.Format("\"{0}\"", items[i].SubItems[columnCount].Text.Replace("\"", "\"\"")));
			}
			result.AppendLine();
		}
	}
}
