/*
 * Tests start the main window and copy a random 2000-byte temporary file through FormMain.Copy,
 * scripting each read-error answer and checking the logged result and the copied bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using retrycopy;
using Xunit;
using static retrycopy.READERROR_RESPONSE;

public class FormMainTests
{
    [Fact]
    public void MainRunsTheWindow()
    {
        // Quits the message loop on the first idle so that Main returns.
        Application.Idle += (s, e) => Application.ExitThread();
        Assert.Equal(0, Module1.Main(null));
    }

    [Theory]
    [InlineData("source", RR_NONE, 2000, "Copied 2000 (")]
    [InlineData("badsector", RR_WRITEZERO, 2000, "Zeros written at 512")]
    [InlineData("badsector", RR_CANCEL, 512, "Canceled at 512")]
    public void CopyGoesOnAsTheUserAnswers(string name, READERROR_RESPONSE answer, int length, string line)
    {
        string source = Path.GetTempFileName() + name, copy = source.Replace(name, "new/copy"), asked = "";
        byte[] data = new byte[2000];
        new Random().NextBytes(data);
        File.WriteAllBytes(source, data);
        FormMain form = new();
        _ = form.Handle;
        // Records each failure as offset and tries; the first, at 512 with 3 tries, retries, and
        // later ones get the theory's answer.
        form.OnFail = (_, _, pos, _, _, tries, _) =>
            (asked += pos + "," + tries + ";") == "512,3;" ? RR_RETRY : answer;
        form.Copy("", copy);
        Assert.Contains("Result:", form.txtLog.Text);
        Assert.False(File.Exists(copy));
        form.Copy(source, copy);
        Assert.Contains("Result:\t" + line, form.txtLog.Text);
        Assert.Equal(answer == RR_NONE ? "" : "512,3;512,3;", asked);
        // Write-zero expects bytes 512 to 1023 zeroed; cancel keeps only the first 512 bytes.
        Array.Clear(data, 512, answer == RR_WRITEZERO ? 512 : 0);
        Array.Resize(ref data, length);
        Assert.Equal(data, File.ReadAllBytes(copy));
    }
}
