/*
 * A Windows Forms main window whose constructor, Dispose, load and close handlers, menu and
 * toolbar click handlers and helper methods each pass their work to the DynamicInvoker from
 * Bridge.GetEngine(), along with Bridge.GetResourceStream(), a string key and an object array. In
 * every instance method, slot 0 of that array is this, and the method's own parameters follow in
 * declaration order. Methods that return a value cast whatever the engine returns. The two methods
 * with ref parameters copy array slots back into those parameters afterwards. The constructor
 * requires InitializeFields to run before InitializeComponent.
 */
using JALBETIX.Windows.Forms;
using JALBETIX.IO;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// No method in this class assigns any of the private fields below. Each instance method hands this
/// to the engine, so that call is the only path in view through which the fields change.
/// </summary>
public sealed class MainForm : Form
{
	private IContainer components;
	/// <summary>
	/// The panels, strips, menu items, buttons and status labels declared from here on are never
	/// read or written directly by the methods in this class.
	/// </summary>
	private Panel panelStatusStripToPanelToolStripSpacer;

	private Panel panelFunctionNameToPanelStatusStripSpacer;

	private ToolStrip toolStrip;

	private MenuStrip menuStrip;

	private StatusStrip statusStrip;

	private ToolStripMenuItem fileToolStripMenuItem;

	private ToolStripMenuItem connectCOMToolStripMenuItem;

	private ToolStripMenuItem saveLogToolStripMenuItem;

	private ToolStripMenuItem saveSettingsToolStripMenuItem;

	private ToolStripMenuItem loadSettingsToolStripMenuItem;

	private ToolStripMenuItem exitToolStripMenuItem;

	private ToolStripMenuItem commandsToolStripMenuItem;

	private ToolStripMenuItem boardToolStripMenuItem;

	private ToolStripMenuItem smallPacketsToolStripMenuItem;

	private ToolStripSeparator packetSeparatorToolStripMenuItem;

	private ToolStripMenuItem getBTS3ToolStripMenuItem;

	private ToolStripMenuItem setConfigToolStripMenuItem;

	private ToolStripSeparator v1v1dSeparatorToolStripMenuItem;

	private ToolStripMenuItem scanToolStripMenuItem;

	private ToolStripMenuItem getV1ToolStripMenuItem;

	private ToolStripMenuItem getV1dToolStripMenuItem;

	private ToolStripMenuItem getV1EncToolStripMenuItem;

	private ToolStripMenuItem getV1dEncToolStripMenuItem;

	private ToolStripMenuItem getV2ToolStripMenuItem;

	private ToolStripMenuItem getV3ToolStripMenuItem;

	private ToolStripMenuItem getV4ToolStripMenuItem;

	private ToolStripMenuItem clearWindowToolStripMenuItem;

	private ToolStripMenuItem showAllBytesToolStripMenuItem;

	private ToolStripMenuItem showUptimeToolStripMenuItem;

	private ToolStripMenuItem filterPacketTypesToolStripMenuItem;

	private ToolStripMenuItem autoscrollToolStripMenuItem;

	private ToolStripButton buttonConnectDisconnect;

	private ToolStripButton buttonSaveLog;

	private ToolStripButton buttonScanSmall;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripButton buttonScanDev;

	private ToolStripButton buttonScanMedium;

	private ToolStripStatusLabel statusPanelAllowRun;

	private ToolStripStatusLabel statusPanelRunning;

	private ToolStripStatusLabel statusPanelComStatus;

	private ToolStripStatusLabel statusPanelError;

	private ToolStripButton buttonClearWindow;

	private ToolStripMenuItem showLegacyV1ToolStripMenuItem;

	private ToolStripMenuItem includeAllBoardsToolStripMenuItem;

	private ToolStripMenuItem deviceOptionsToolStripMenuItem;

	private ToolStripMenuItem orientationAngleToolStripMenuItem;

	private ToolStripMenuItem useSubwindowsToolStripMenuItem;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripMenuItem selectComPortToolStripMenuItem;

	private ToolStripSeparator toolStripSeparator4;

	private ToolStripMenuItem helpToolStripMenuItem;

	private ToolStripSeparator toolStripSeparator5;

	private ToolStripMenuItem refreshToBeStableToolStripMenuItem;

	private ToolStripMenuItem pauseDATAToolStripMenuItem;

	private ToolStripMenuItem openGraphingWindowToolStripMenuItem;

	private ToolStripMenuItem aboutToolStripMenuItem;

	private ToolStripButton buttonOptionsWindow;

	private ToolStripMenuItem viewToolStripMenuItem;

	private ToolStripMenuItem optionsToolStripMenuItem;

	/// <summary>
	/// The title, settings-file and path strings are plain instance state. Of these, only
	/// currLogFile is passed to InitializeFields, so it is the only one that can be set before
	/// InitializeComponent runs.
	/// </summary>
	private string defaultAppTitle;

	private string appTitle;

	private string saveSettingsFileName;

	private string currLogFile;

	private string lastFilePath;

	/// <summary>
	/// Set in the constructor through InitializeFields' write-back of args[1]. If the engine leaves
	/// that slot as given, the field keeps its prior value of null.
	/// </summary>
	private RemoteValueBridge comBM;

	private GridEditorForm gridEditorWindow;

	private ReportBuilder reportBuilder;

	private OptionsForm optionsWindow;

	/// <summary>
	/// Field setup comes first, so currLogFile and comBM already hold their write-back values when
	/// InitializeComponent passes this to the engine.
	/// </summary>
	public MainForm()
	{
		// InitializeFields is static and receives no this, so this call can change only these two
		// fields.
		InitializeFields(ref currLogFile, ref comBM);
		InitializeComponent();
	}

	/// <summary>
	/// Forwards this and disposing as slots 0 and 1. Nothing the engine returns is used here.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "AIf:^%1NgY", new object[] { this, disposing });
	}

	private void SetupForm()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "^??%;%1NgY", new object[] { this });
	}

	/// <summary>
	/// Load and close handlers forward this, sender and e as slots 0, 1 and 2, the same layout
	/// every click handler below uses.
	/// </summary>
	private void MainForm_Load(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "TEl&=%1NgY", new object[] { this, sender, e });
	}

	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "f/sQS%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// The cast unboxes the result, so the engine must return a boxed bool. Null throws
	/// NullReferenceException and any other type throws InvalidCastException, so a failed call
	/// surfaces as an exception rather than as false.
	/// </summary>
	private bool TryConnect()
	{
		return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", new object[] { this });
	}

	private void Disconnect()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "dhWB'%1NgY", new object[] { this });
	}

	private void UpdateConnectionStatus()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "%ODPp%1NgY", new object[] { this });
	}

	/// <summary>
	/// Unboxing to byte needs an exact boxed byte. A boxed int such as 5 throws
	/// InvalidCastException even though its value fits. The packet array is a reference type, so
	/// any element the engine changes is visible to the caller's array.
	/// </summary>
	private byte ComputeChecksum(byte[] packet)
	{
		return (byte)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", new object[] { this, packet });
	}

	private void SendScanRequest()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "6RN<R%1NgY", new object[] { this });
	}

	/// <summary>
	/// A string cast lets null through unchanged, so callers can receive null. A non-string result
	/// throws InvalidCastException.
	/// </summary>
	private string FormatSetting(string setting, string value)
	{
		return (string)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", new object[] { this, setting, value });
	}

	private void SaveSettings()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "jsCNJ%1NgY", new object[] { this });
	}

	private void LoadSettings()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "59UIH%1NgY", new object[] { this });
	}

	private void ApplySettings()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "PT^JH%1NgY", new object[] { this });
	}

	/// <summary>
	/// The result is unboxed to DialogResult, so a null return throws NullReferenceException
	/// instead of producing a default choice.
	/// </summary>
	private DialogResult ConfirmExit()
	{
		return (DialogResult)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", new object[] { this });
	}

	private void StartReceiving()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "0d$o9%1NgY", new object[] { this });
	}

	private void StopReceiving()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "fKTfU%1NgY", new object[] { this });
	}

	/// <summary>
	/// Slots are this = 0, packet = 1, title = 2 and text = 3, which is why the write-back reads
	/// indexes 2 and 3.
	/// </summary>
	private void handle_rx_packet(byte[] packet, ref string title, ref string text)
	{
		// Boxing the strings into the array copies the references, so changes the engine makes
		// reach the caller only through the explicit copy-back in the finally block.
		object[] args = new object[] { this, packet, title, text };
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		try
		{
			// If this throws, the exception still propagates after the finally block runs.
			engine.Invoke(stream, "", args);
		}
		finally
		{
			// Running in finally means any slot the engine wrote before failing still reaches the
			// caller. For example, if args[3] becomes "x" and Invoke then throws, the caller's
			// text is "x". A non-string slot throws InvalidCastException here, which replaces any
			// exception from Invoke.
			title = (string)args[2];
			text = (string)args[3];
		}
	}

	/// <summary>
	/// Forwards only this, like every parameterless instance helper here.
	/// </summary>
	private void ProcessRxQueue()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "0/X1L%1NgY", new object[] { this });
	}

	private void UpdateStatusBar()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "n2:^d%1NgY", new object[] { this });
	}

	/// <summary>
	/// The sender reaches the engine as slot 1, so the engine can tell which control raised the
	/// click.
	/// </summary>
	private void connectCOMToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "`=!1e%1NgY", new object[] { this, sender, e });
	}

	private void saveLogToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "bR+jk%1NgY", new object[] { this, sender, e });
	}

	private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "[fm9Q%1NgY", new object[] { this, sender, e });
	}

	private void loadSettingsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "('G-Y%1NgY", new object[] { this, sender, e });
	}

	private void exitToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "'F,-Z%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// Forwards this, sender and e in the same order as every other click handler.
	/// </summary>
	private void smallPacketsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), ">Q>9F%1NgY", new object[] { this, sender, e });
	}

	private void getBTS3ToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "66-RI%1NgY", new object[] { this, sender, e });
	}

	private void setConfigToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "Tc=RR%1NgY", new object[] { this, sender, e });
	}

	private void scanToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "/05<4%1NgY", new object[] { this, sender, e });
	}

	private void getV1ToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "JJet/%1NgY", new object[] { this, sender, e });
	}

	private void getV1dToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "&fM8k%1NgY", new object[] { this, sender, e });
	}

	private void getV1EncToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "U_OCN%1NgY", new object[] { this, sender, e });
	}

	private void getV1dEncToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "GSCZ!%1NgY", new object[] { this, sender, e });
	}

	private void getV2ToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "\\JGbe%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// Same unboxing rule as TryConnect: a non-bool result throws instead of reading as not
	/// connected.
	/// </summary>
	private bool IsConnected()
	{
		return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", new object[] { this });
	}

	private void getV3ToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "r=]\\P%1NgY", new object[] { this, sender, e });
	}

	private void getV4ToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "bn:Nt%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// The helper methods and the click handlers use different keys, so the engine receives this
	/// call as a separate request.
	/// </summary>
	private void ClearWindow()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "`%VW2%1NgY", new object[] { this });
	}

	private void clearWindowToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "1FWhF%1NgY", new object[] { this, sender, e });
	}

	private void UpdateViewOptions()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "lS8n[%1NgY", new object[] { this });
	}

	/// <summary>
	/// The view-toggle handlers from here to orientationAngleToolStripMenuItem_Click share the
	/// this, sender, e layout, and none of them returns a value.
	/// </summary>
	private void showAllBytesToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "d3oM9%1NgY", new object[] { this, sender, e });
	}

	private void showUptimeToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "XXanm%1NgY", new object[] { this, sender, e });
	}

	private void filterPacketTypesToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "H6j(4%1NgY", new object[] { this, sender, e });
	}

	private void autoscrollToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "+s[[0%1NgY", new object[] { this, sender, e });
	}

	private void useSubwindowsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "l6HlN%1NgY", new object[] { this, sender, e });
	}

	private void showLegacyV1ToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "Os^bN%1NgY", new object[] { this, sender, e });
	}

	private void includeAllBoardsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "=saaj%1NgY", new object[] { this, sender, e });
	}

	private void orientationAngleToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "p*L:\\%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// The form reaches the engine only through slot 0, so any state the handler changes must be on
	/// this or on controls reachable from it.
	/// </summary>
	private void selectComPortToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "W$)Z^%1NgY", new object[] { this, sender, e });
	}

	private void refreshToBeStableToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "-R''3%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// The form field optionsWindow is not passed directly, so the engine can reach it only through
	/// this.
	/// </summary>
	private void buttonOptionsWindow_Click(object sender, EventArgs e)
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "N]dm`%1NgY", new object[] { this, sender, e });
	}

	/// <summary>
	/// Static and without this, so slot 0 is text and slot 1 is comBM, unlike the instance methods
	/// where slot 0 is the form.
	/// </summary>
	private static void InitializeFields(ref string text, ref RemoteValueBridge comBM)
	{
		// The array holds the incoming values, so an engine that leaves a slot untouched writes
		// the original value back.
		object[] args = new object[] { text, comBM };
		DynamicInvoker engine = Bridge.GetEngine();
		Stream stream = Bridge.GetResourceStream();
		try
		{
			engine.Invoke(stream, "", args);
		}
		finally
		{
			// Copy-back in finally keeps partial writes even when Invoke throws. If slot 1 holds
			// anything other than null or a RemoteValueBridge, the cast throws inside the
			// constructor.
			text = (string)args[0];
			comBM = (RemoteValueBridge)args[1];
		}
	}

	/// <summary>
	/// Called after InitializeFields, so this reaches the engine with currLogFile and comBM already
	/// set.
	/// </summary>
	private void InitializeComponent()
	{
		Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "Nku8:%1NgY", new object[] { this });
	}
}
