using System.Windows.Forms;
using System;
using Ambiesoft;
using static Ambiesoft.AmbLib;
using static retrycopy.Properties.Settings;
using Settings = retrycopy.Properties.Settings;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.IO;
using static Module1;
using static retrycopy.READERROR_RESPONSE;

[assembly: InternalsVisibleTo("tests")]

namespace retrycopy
{
    /// <summary>
    /// Raised on a read or write failure; the returned READERROR_RESPONSE tells the copy loop how
    /// to continue from position.
    /// </summary>
    internal delegate READERROR_RESPONSE RISDLLLLDwIIDelegate(
        int threadIndex,
        string message, long position,
        long size, UInt32 errorCode,
        int retryCount, int maxRetry);

    public class FormMain : Form
    {
        private TextBox txtSource = new(), txtDestination = new();
        private Button btnStart = new() { Text = "Start" };
        private ProgressBar progressMain = new();
        internal TextBox txtLog = new() { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
        internal RISDLLLLDwIIDelegate OnFail;

        public FormMain()
        {
            Text = Application.ProductName;
            Controls.Add(txtLog);
            // Listed bottom up, as Top docking goes.
            foreach (Control c in new Control[] { progressMain, btnStart, txtDestination,
                new Label { Text = "Destination:" }, txtSource, new Label { Text = "Source:" } })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
            btnStart.Click += (s, e) =>
            {
                btnStart.Enabled = false;
                string source = txtSource.Text, destination = txtDestination.Text;
                new System.Threading.Thread(() => Copy(source, destination)).Start();
            };
            OnFail = (_, message, position, size, _, _, _) =>
                MessageBox.Show(this, $"{message}\nAt {position} of {size}.\nAbort: cancel, Retry: retry, Ignore: write zeros",
                    Text, MessageBoxButtons.AbortRetryIgnore) switch
                {
                    DialogResult.Retry => RR_RETRY,
                    DialogResult.Ignore => RR_WRITEZERO,
                    _ => RR_CANCEL,
                };
        }

        internal void Copy(string source, string destination)
        {
            List<string> results = new();
            try
            {
                CopyBlocks(source, destination, results);
            }
            catch (Exception ex)
            {
                results.Add(ex.Message);
            }
            results = GetResultLines(results);
            results.Insert(0, GetHeaderLine(source + " -> " + destination));
            Invoke(new VVDelegate(() =>
            {
                txtLog.AppendText(string.Join("\r\n", results) + "\r\n");
                btnStart.Enabled = true;
            }));
        }

        private void CopyBlocks(string source, string destination, List<string> results)
        {
            long size = new FileInfo(source).Length, pos = 0;
            CreateParentDirectory(destination);
            using FileStream src = new(source, FileMode.Open, FileAccess.Read, FileShare.Read, 1), dst = File.Create(destination);
            byte[] buffer = new byte[Default.BufferSize];
            READERROR_RESPONSE response = RR_NONE;
            for (int tried = 0; pos < size && response != RR_CANCEL;)
            {
                int len = (int)Math.Min(buffer.Length, size - pos);
                try
                {
                    src.Position = pos;
                    src.Read(buffer, 0, len);
                    dst.Write(buffer, 0, len);
                }
                catch (IOException ex)
                {
                    uint error = (uint)ex.HResult & 0xFFFF;
                    if (tried < Default.RetryCount && !IsDeviceNotReadyError(error))
                    {
                        tried++;
                        continue;
                    }
                    response = (READERROR_RESPONSE)Invoke(OnFail, 0, ex.Message, pos, size, error, tried, Default.RetryCount);
                    tried = 0;
                    if (response != RR_WRITEZERO)
                    {
                        continue;
                    }
                    Array.Clear(buffer, 0, len);
                    dst.Write(buffer, 0, len);
                    results.Add("Zeros written at " + pos);
                }
                pos += len;
                tried = 0;
                BeginInvoke(new VLLIDelegate((p, percent) => progressMain.Value = percent), pos, (int)(pos * 100 / size));
            }
            results.Add(IsAllSame(size, pos, dst.Length) ? "Copied " + GetSizeText(pos) : "Canceled at " + pos);
        }
    }
}
