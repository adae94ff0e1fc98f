/*
 * Starts the program's entry point, closes the first open form once the message loop idles, and
 * checks that form was a MainForm.
 */
using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void StartRunsTheMainWindowUntilItCloses()
    {
        Form shown = null;
        EventHandler closeWhenIdle = (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                shown = form;
                form.Close();
                return;
            }
        };
        Application.Idle += closeWhenIdle;
        try
        {
            Program.Main();
        }
        finally
        {
            // Unhooked even if Main throws, so later tests' idle loops keep their forms.
            Application.Idle -= closeWhenIdle;
        }
        Assert.IsType<MainForm>(shown);
    }
}
