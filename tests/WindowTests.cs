/*
 * Opens each listed window type, sends it a key-down for A, expects PreProcessMessage to leave it
 * unhandled, then closes it and checks FormClosed was raised.
 */
using System;
using System.Windows.Forms;
using JALBETIX.Windows.Forms;
using Xunit;

public class WindowTests
{
    [Theory]
    [InlineData(typeof(MainForm2))]
    [InlineData(typeof(MainForm3))]
    [InlineData(typeof(DialogForm))]
    [InlineData(typeof(GridEditorForm))]
    [InlineData(typeof(OptionsForm))]
    public void WindowOpensTakesAKeyPressAndCloses(Type windowType)
    {
        Form window = (Form)Activator.CreateInstance(windowType);
        window.Show();
        Application.DoEvents();
        // The key goes in wParam with no lParam; false means no handler consumed it.
        Message keyDown = Message.Create(window.Handle, 0x0100, (IntPtr)Keys.A, IntPtr.Zero);
        Assert.False(window.PreProcessMessage(ref keyDown));
        bool closed = false;
        window.FormClosed += (sender, e) => closed = true;
        window.Close();
        Assert.True(closed);
    }
}
