/*
 * Exercises the network features against local servers: banner images and clicks, the company data
 * upload and the online sale file. These checks are repeated in a second test with the server
 * addresses pointed at a local port that gets no answer. Each test turns the internet flag on
 * after the base setup has turned it off. Files are checked both in the local upload folder and in
 * the folder that receives them over FTP.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace NordeRix.Tests
{
    /// <summary>
    /// The online parts against the stand-ins that stubs/start.sh runs on this machine.
    /// </summary>
    public class onlineTests : programTest, IDisposable
    {
        /// <summary>
        /// The FTP server's root comes from NORDERIX_FTP_ROOT, or "/tmp/norderix-ftp" if it is
        /// unset. Uploads land in its "norderix" subfolder.
        /// </summary>
        private static readonly string ftpFolder = Path.Combine(Environment.GetEnvironmentVariable("NORDERIX_FTP_ROOT") ?? "/tmp/norderix-ftp", "norderix");

        public onlineTests()
        {
            // Runs after the base constructor, so it overrides that constructor's offline setting
            // for these tests only.
            globalVars.internetConnection = true;
        }

        public void Dispose()
        {
            // xUnit calls this after each test, which drops any settings a test changed in memory,
            // such as the URLs below.
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// Compares by file name only, because uploads keep the name of the local file.
        /// </summary>
        private static bool arrived(string uploadFile)
        {
            return File.Exists(Path.Combine(ftpFolder, Path.GetFileName(uploadFile)));
        }

        [Fact]
        public void banner_showsOnTheInvoiceScreen_andItsClickOpensTheTarget()
        {
            string opener = Path.Combine(Path.GetTempPath(), "norderix-opener");
            Directory.CreateDirectory(opener);
            // A script named xdg-open that writes its first argument to "opened". Putting its
            // folder first on PATH makes the banner click launch this script and not the system
            // opener.
            File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opener + "/opened\n");
            // Removes a file left by an earlier run, so the polling below waits for a fresh one.
            File.Delete(Path.Combine(opener, "opened"));
            System.Diagnostics.Process.Start("chmod", "+x " + opener + "/xdg-open").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", opener + ":" + Environment.GetEnvironmentVariable("PATH"));

            globalVars.invoiceMainAction = "sell";
            invoiceMain form = null;
            PictureBox banner = null;
            // The invoice screen is opened three times, and each opening must show a 728×90 banner
            // image.
            for (int opening = 0; opening < 3; opening++)
            {
                form?.Close();
                form = new invoiceMain();
                form.Show();
                banner = control<PictureBox>(form, "bannerArea_1");
                Assert.Equal(new System.Drawing.Size(728, 90), banner.Image.Size);
            }
            call(form, "bannerArea_1_Click", banner, EventArgs.Empty);
            // The opener runs in its own process, so this waits up to 50 × 100 ms = 5 seconds for
            // its file.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(opener, "opened")); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal("http://127.0.0.1:8765/desktop/index.html", File.ReadAllText(Path.Combine(opener, "opened")).Trim());
            form.Close();
        }

        [Fact]
        public void withoutTheStandIns_theInvoiceScreenOpensAndCompanyInfoSaves()
        {
            // Both addresses point to port 9 on this machine, which the test expects not to
            // answer.
            Properties.Settings.Default["bannerListUrl"] = "http://127.0.0.1:9/bannerList.xml";
            Properties.Settings.Default["ftpUploadUrl"] = "ftp://127.0.0.1:9/norderix/";
            globalVars.invoiceMainAction = "sell";
            Assert.Null(control<PictureBox>(new invoiceMain(), "bannerArea_1").Image);

            companyInfo form = new companyInfo();
            form.Show();
            control<TextBox>(form, "companyName").Text = "Çevrimdışı Ltd.";
            // Saving still shows one message box and stores the name, but leaves mePostData at 0.
            Assert.True(isMessage(modal(() => control<Button>(form, "button1").PerformClick()).Single()));
            Assert.Equal("Çevrimdışı Ltd.", scalar("SELECT companyName FROM companyInfo"));
            Assert.Equal(0L, count("SELECT mePostData FROM companyInfo"));
            form.Close();
        }

        [Fact]
        public void companyInfo_sendsTheMemberDataByFtps_andSavesAgainAfterAFailedFile()
        {
            companyInfo form = new companyInfo();
            form.Show();
            control<TextBox>(form, "companyName").Text = "Çevrimiçi A.Ş.";
            // With the upload folder moved away, writing the data file throws out of the click.
            // The finally block puts the folder back, even if the assertion fails, for the retry
            // and for later tests.
            Directory.Move("upload", "upload-away");
            try
            {
                Assert.ThrowsAny<Exception>(() => control<Button>(form, "button1").PerformClick());
            }
            finally
            {
                Directory.Move("upload-away", "upload");
            }
            // Files already present are noted so that the single new file can be found.
            string[] before = Directory.GetFiles("upload", "memberData_*.xml");
            modal(() => control<Button>(form, "button1").PerformClick());
            string upload = Directory.GetFiles("upload", "memberData_*.xml").Except(before).Single();
            Assert.Equal("Çevrimiçi A.Ş.", XDocument.Load(upload).Root.Element("companyName").Value);
            Assert.True(arrived(upload));
            // After the retry the upload is recorded, and mePostData becomes 1.
            Assert.Equal(1L, count("SELECT mePostData FROM companyInfo"));
            form.Close();
        }

        [Fact]
        public void onlineSale_writesEveryProductAndSendsIt_orSaysThereIsNone()
        {
            parameterList list = new parameterList();
            list.Show();
            string result = null;
            // Clicks Send inside the dialog and keeps the result label's text for the checks after
            // it closes.
            Action<Form> send = dialog => { control<Button>(dialog, "sendButton").PerformClick(); result = control<Label>(dialog, "resultLabel").Text; };
            string[] before = Directory.GetFiles("upload", "onlineSale_*.xml");
            modal(() => control<Button>(list, "onlineSaleButton").PerformClick(), send);
            Assert.Equal("Satışa çıkacak ürün yok, dosya yazılmadı.", result);
            // With no products the same file list comes back, so no file was written.
            Assert.Equal(before, Directory.GetFiles("upload", "onlineSale_*.xml"));

            addProduct("P1", "8690001", 50, 100.5, 10);
            addProduct("P2", "8690002", 20, 40, 3);
            // P3 has zero stock, yet it is still written, which gives three products.
            addProduct("P3", "8690003", 30, 60, 0);
            modal(() => control<Button>(list, "onlineSaleButton").PerformClick(), send);
            Assert.Equal("3 ürün yazıldı. Dosya gönderildi.", result);
            string upload = Directory.GetFiles("upload", "onlineSale_*.xml").Except(before).Single();
            var products = XDocument.Load(upload).Root.Elements("product").ToList();
            Assert.Equal(new[] { "P1", "P2", "P3" }, products.Select(p => p.Element("code").Value));
            // The price is written with a dot as the decimal mark, unlike the comma on the report
            // screens.
            Assert.Equal("100.5", products[0].Element("priceSell").Value);
            Assert.True(arrived(upload));
            list.Close();
        }
    }
}
