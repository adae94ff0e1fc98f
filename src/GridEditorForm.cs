using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class GridEditorForm : Form
{
	private IContainer components;

	private DataGridViewTextBoxColumn textColumn1;

	private DataGridViewTextBoxColumn textColumn2;

	private DataGridViewTextBoxColumn textColumn3;

	private DataGridViewComboBoxColumn comboColumn1;

	private DataGridViewComboBoxColumn comboColumn2;

	private DataGridViewComboBoxColumn comboColumn3;

	private DataGridViewComboBoxColumn comboColumn4;

	private DataGridViewComboBoxColumn comboColumn5;

	private DataGridViewComboBoxColumn comboColumn6;

	private DataGridViewComboBoxColumn comboColumn7;

	private TableLayoutPanel buttonPanel;

	private Button button1;

	private Button button2;

	private Button button3;

	private Button button4;

	private Button button5;

	private TableLayoutPanel headerPanel;

	private Label label1;

	private Label label2;

	private NumericUpDown countUpDown;

	private DataGridView grid;

	private int rowIndex;

	private int columnIndex;

	private string editText;

	private string originalText;

	private string optionText1;

	private string optionText2;

	private string optionText3;

	private string optionText4;

	private string optionText5;

	private string optionText6;

	private string optionText7;

	private string optionText8;

	private string optionText9;

	private bool isDirty;

	private string titleText;

	private string statusText;

	public GridEditorForm()
	{
		InitializeTexts(ref optionText1, ref optionText2, ref optionText3, ref optionText4, ref optionText5, ref optionText6, ref optionText7, ref optionText8, ref optionText9);
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "[E8ph%1NgY", new object[2] { this, disposing });
	}

	private void LoadData()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "0T?MP%1NgY", new object[1] { this });
	}

	private void FormLoad(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "6cBKF%1NgY", new object[3] { this, sender, e });
	}

	private void SaveData()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "lB;Yf%1NgY", new object[1] { this });
	}

	private void FillGrid()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "AZ6+L%1NgY", new object[1] { this });
	}

	private void UpdateButtons()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "d&RTd%1NgY", new object[1] { this });
	}

	private void AddRow()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "n\"^C'%1NgY", new object[1] { this });
	}

	private void RemoveRow()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "I@q#[%1NgY", new object[1] { this });
	}

	private void MoveRowUp()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "WhU\"6%1NgY", new object[1] { this });
	}

	private void MoveRowDown()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "9\"k`F%1NgY", new object[1] { this });
	}

	private void ApplyRowCount()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "KZaf8%1NgY", new object[1] { this });
	}

	private void Button1Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "hSfp7%1NgY", new object[3] { this, sender, e });
	}

	private void Button2Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "Xi(YZ%1NgY", new object[3] { this, sender, e });
	}

	private void Button3Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "TZ7KP%1NgY", new object[3] { this, sender, e });
	}

	private void Button4Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "a2SQ!%1NgY", new object[3] { this, sender, e });
	}

	private void Button5Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "P/.S<%1NgY", new object[3] { this, sender, e });
	}

	private void FormClosedHandler(object sender, FormClosedEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "5Jdj?%1NgY", new object[3] { this, sender, e });
	}

	private void GridCellEndEdit(object sender, DataGridViewCellEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "!o4:r%1NgY", new object[3] { this, sender, e });
	}

	private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "AaKp;%1NgY", new object[3] { this, sender, e });
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		object[] array = new object[3] { this, msg, keyData };
		try
		{
			return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", array);
		}
		finally
		{
			msg = (Message)array[1];
		}
	}

	private string FormatCellText(string text)
	{
		return (string)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", new object[2] { this, text });
	}

	private void SelectRow(int index)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "B]]a7%1NgY", new object[2] { this, index });
	}

	private void GridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "WV6i4%1NgY", new object[3] { this, sender, e });
	}

	private void GridCellEnter(object sender, DataGridViewCellEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "IG>8B%1NgY", new object[3] { this, sender, e });
	}

	private void GridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "\"n2s3%1NgY", new object[3] { this, sender, e });
	}

	private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "QJN&]%1NgY", new object[3] { this, sender, e });
	}

	private static void InitializeTexts(ref string text1, ref string text2, ref string text3, ref string text4, ref string text5, ref string text6, ref string text7, ref string text8, ref string text9)
	{
		object[] array = new object[9] { text1, text2, text3, text4, text5, text6, text7, text8, text9 };
		try
		{
			Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "@quMa%1NgY", array);
		}
		finally
		{
			text1 = (string)array[0];
			text2 = (string)array[1];
			text3 = (string)array[2];
			text4 = (string)array[3];
			text5 = (string)array[4];
			text6 = (string)array[5];
			text7 = (string)array[6];
			text8 = (string)array[7];
			text9 = (string)array[8];
		}
	}

	private void InitializeComponent()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "O_P=9%1NgY", new object[1] { this });
	}
}
