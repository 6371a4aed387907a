/*
 * Downloads an installer from a given URL on a worker thread, shows progress in the form, then
 * runs the installer and waits for it to exit. The constructor stores the URL, and the Shown event
 * starts the download thread running downFileFromServer. That thread marshals each progress value
 * to questPersent through Invoke, and finally calls questCompleted with the saved file path, or
 * with an empty string when the download failed. questCompleted either starts the installer, whose
 * exit is handled by proc_Exited, or offers a retry that starts a fresh download thread.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace kudu
{
    public partial class KuduForm : Form
    {
        string installfilepath = "";
        /// <summary>
        /// version is only shown in the label; updateurl is the address the worker thread downloads
        /// from.
        /// </summary>
        public KuduForm(string version,string updateurl)
        {
            InitializeComponent();
            // Clears the designer's placeholder value of 50 so progress starts from zero.
            this.progressBar1.Value = 0;
            this.labelversion.Text = "正在下载新版本："+ version;
            this.installfilepath = updateurl;
        }
        private void KuduForm_Shown(object sender, EventArgs e)
        {
            // The download starts here rather than in the constructor, so the form's handle exists
            // before the worker thread calls Invoke.
            startDownloader();
        }
        public static string getCachePath()
        {
            // The folder is created on demand and returned with a trailing slash, then reused as
            // the save location for the downloaded installer.
            string cachePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/cnswys/";
            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath);
            }
            return cachePath;
        }
        /// <summary>
        /// Exited is raised off the UI thread, so the form is shown and closed through Invoke; any
        /// exception, such as from an already closed form, is ignored.
        /// </summary>
        private void proc_Exited(object sender, EventArgs e)
        {
            Console.WriteLine("garrarex is exited!");
            try {

                this.Invoke((Action)(() =>
                {
                    if (!this.IsDisposed)
                    {
                        this.Show();
                        
                        MessageBox.Show("升级完成");
                        this.Close();
                    }
                }));
            }
            catch { }
        }
        /// <summary>
        /// An empty path is the worker's signal that the download failed or was incomplete.
        /// </summary>
        private void questCompleted(string filesavepath)
        {
            if (filesavepath.Length > 0 && File.Exists(filesavepath))
            {
                // The form is only hidden, not closed, so proc_Exited can show it again when the
                // installer exits.
                this.Hide();
                try
                {
                    Process proc = Process.Start(filesavepath); 
                    if (proc != null)
                    {
                      
                            // Without EnableRaisingEvents the Exited event would never fire.
                            proc.EnableRaisingEvents = true;
                            proc.Exited += proc_Exited;
                      }
                }
                catch
                {
                    this.Show();
                    MessageBox.Show("启动安装失败");
                    System.Diagnostics.Process.Start("http://www.altaria.example/publish/update.htm");
                    this.Close();
                }
                return;
            }
            else
            {
                // OK starts a new download thread; Cancel opens the update page in the browser and
                // closes the form.
                MessageBoxButtons btn = MessageBoxButtons.OKCancel;
                if(MessageBox.Show("下载失败，是否重试？", "云食",btn)== DialogResult.OK)
                {
                    startDownloader();
                    return;
                }
                else
                {
                    System.Diagnostics.Process.Start("http://www.altaria.example/publish/update.htm");
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke, with persent between 0 and 100.
        /// </summary>
        private void questPersent(int persent)
        {
           
            this.progressBar1.Value = persent;
            this.labelpercent.Text = persent.ToString() + "%";
        }
        public delegate void persentQuestDelegate(int data);
        public delegate void webQuestDelegate(string result);
        void downFileFromServer()
        {
            String savename = getCachePath() + "/__updatefile.exe";
            WebResponse response = null;
            try
            {
                WebRequest req = WebRequest.Create(installfilepath);
                response = req.GetResponse();

                long length = response.ContentLength;
                Stream open = response.GetResponseStream();
                // ContentLength is -1 when the server sends no length, so the whole body is
                // buffered in memory first to learn its size.
                if (length < 0)
                {
                    //服务器没有给出长度：先整个读进内存
                    MemoryStream whole = new MemoryStream();
                    open.CopyTo(whole);
                    whole.Position = 0;
                    length = whole.Length;
                    open = whole;
                }
                byte[] data = new byte[length];
                int data_length = data.Length;//能够读取的字节数
                int offset = 0;//偏移量
                while (length > 0)
                {
                    int read = open.Read(data, offset, data_length);
                    if (read == 0)
                        break;//已经读取完毕数据
                    offset += read;
                    data_length -= read;

                    try
                    {
                        // With length 2000 and 500 bytes read so far, offset is 500 and persent is
                        // 25.
                        int persent = (int)(offset * 100f / length);
                        this.Invoke(new persentQuestDelegate(questPersent), persent);
                    }
                    catch
                    {
                        // If Invoke fails because the form is gone, reading stops early and
                        // data_length stays nonzero, so nothing is saved.
                        break;
                    }
                }
                // The file is only written when the buffer was filled completely.
                if (data_length == 0)
                {
                  
                    if (File.Exists(savename))
                    {
                        File.Delete(savename);
                    }

                    // Creates each ancestor folder in turn by rebuilding the path one
                    // backslash-separated part at a time.
                    String[] arrpath = savename.Split('\\');
                    String filepath = String.Empty;
                    for (int i = 0; i < arrpath.Length - 1; i++)
                    {
                        filepath = filepath + arrpath[i].Trim() + "\\";
                        if (!Directory.Exists(filepath))
                        {
                            Directory.CreateDirectory(filepath);
                        }
                    }
                    using (FileStream stream = new FileStream(savename, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Dispose();
                    }
                }

                open.Close();
                response.Close();
                try
                {
                    // Passes an empty string for an incomplete download, which questCompleted
                    // treats as a failure.
                    this.Invoke(new webQuestDelegate(questCompleted), data_length == 0 ? savename : "");
                }catch
                {
                }
            }
            catch
            {
                // Any network or file error also ends in questCompleted with an empty path.
                Console.WriteLine("download file broken!");
                if (response != null) response.Close();
                this.Invoke(new webQuestDelegate(questCompleted), "");

            }
        }
        private void startDownloader()
        {
            // Each call, including every retry, starts a separate new thread.
            Thread myThread = new Thread(new ThreadStart(downFileFromServer));
            myThread.Start();
        }
    }
}
