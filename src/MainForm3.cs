/*
 * Declares a form with fields for a serial port and three text boxes, whose loading, key handling,
 * validation and closing all run through the engine from Bridge. Each method builds an object
 * array starting with this form, adds its own parameters and passes it with the embedded resource
 * stream and an identifier string. InitializeComponent, called first by the constructor, makes the
 * same kind of call, so control setup happens there as well.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using JALBETIX.IO.Ports.Protocol_v1;

public sealed class MainForm3 : Form
{
    private ProSerialPort serialPort;
    private string textValue;
    private IContainer components;
    private Panel panel1;
    private Button button1;
    private Button button2;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private Label label2;
    private Label label3;
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox3;

    public MainForm3()
    {
        InitializeComponent();
    }

    private void RefreshView()
    {
        object[] args = new object[] { this };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "JVF[G%1NgY", args);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "hlI>!%1NgY", args);
    }

    private void OnConfirmClick(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "L9D*u%1NgY", args);
    }

    /// <summary>
    /// Message is a struct passed by ref, so it is boxed into args where the engine call can
    /// replace it, and the finally block copies it back even when Invoke throws.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        object[] args = new object[] { this, msg, keyData };
        DynamicInvoker invoker = Bridge.GetEngine();
        Stream stream = Bridge.GetResourceStream();
        try
        {
            // Unboxing to bool throws if the engine returns null or a non-bool value.
            return (bool)invoker.Invoke(stream, "", args);
        }
        finally
        {
            msg = (Message)args[1];
        }
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "d]X/l%1NgY", args);
    }

    private void OnInputChanged(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "H*.Yg%1NgY", args);
    }

    private void OnFormClosed(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "5cG8)%1NgY", args);
    }

    private bool ValidateInput()
    {
        object[] args = new object[] { this };
        return (bool)Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "", args);
    }

    /// <summary>
    /// No base Dispose is called here; disposal is left to the engine call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        object[] args = new object[] { this, disposing };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "ICTk!%1NgY", args);
    }

    private void ApplySettings()
    {
        object[] args = new object[] { this };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "7%=bu%1NgY", args);
    }

    private void InitializeComponent()
    {
        object[] args = new object[] { this };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "(krP3%1NgY", args);
    }
}
