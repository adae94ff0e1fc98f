/*
 * Declares a dialog form whose setup, event handling and disposal all run through the engine from
 * Bridge: each method packs this form and its own arguments into a new object array and passes it
 * with the embedded resource stream and a method-specific identifier string. Which of the control
 * fields get created and wired is decided by the InitializeComponent call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class DialogForm : Form
{
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private Button button1;
    private TextBox textBox1;
    private Button button2;
    private Label label2;
    private TextBox textBox2;

    public DialogForm()
    {
        InitializeComponent();
    }

    private void OnConfirmClick(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "N*?c&%1NgY", args);
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "fi8Lm%1NgY", args);
    }

    private void OnTextChanged(object sender, EventArgs e)
    {
        object[] args = new object[] { this, sender, e };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "+&NLY%1NgY", args);
    }

    /// <summary>
    /// No base Dispose is called here, so releasing components is left to the engine call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        object[] args = new object[] { this, disposing };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), ">u;(B%1NgY", args);
    }

    private void ApplyInput()
    {
        object[] args = new object[] { this };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "#Y#:7%1NgY", args);
    }

    private void InitializeComponent()
    {
        object[] args = new object[] { this };
        Bridge.GetEngine().Invoke(Bridge.GetResourceStream(), "/4U0\\%1NgY", args);
    }
}
