/*
 * Static helpers that store survey data as XML through Serializer and build a .docx report from
 * two templates named in user settings. GenerateDocx resolves both templates, fills a
 * SurveyDocument and picks the output path. It then saves the file and tries to open it, falling
 * back to a file-browser window. Missing template settings throw to the caller, while later
 * failures are only shown in a message box.
 */
using SherlogLite.Controls;
using SherlogLite.Common;
using SherlogLite.Document;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.IO;
using System.Timers;
using System.Windows.Forms;

namespace SherlogLite
{
    public class SherlogReport
    {
        public static SurveyDocumentInfo OpenReportFile(string FullDocumentName)
        {
            Serializer ser = new Serializer(); //this is the class made to serialize

            return ser.XmlDeSerializeObject(FullDocumentName);
        }

        public static void SaveReportFile(string FullDocumentName, SurveyDocumentInfo info)
        {
            Serializer ser = new Serializer(); //this is the class made to serialize
            ser.XmlSerializeObject(FullDocumentName, info);
        }

        public static string DefaultReportFileName()
        {
            // The name carries the current local date in year-month-day order.
            return string.Format("SherlogReportCreator_{0}.docx", DateTime.Now.ToString("yyyy-MM-dd"));
        }

        public static void GenerateDocx(string FullDocumentName, SurveyDocumentInfo info, List<Bitmap> listBitmap)
        {
            string documentExportPath = "";
            string documentFileName = DefaultReportFileName();

            FileInfo fileInfo;
            FileInfo fileInfoTemplateFirstPage;
            FileInfo fileInfoTemplate;

            // These checks sit outside the try, so an empty template setting reaches the caller as
            // an exception instead of a message box.
            if (Properties.Settings.Default.DocumentSurveyTemplateFirstPage == string.Empty)
            {
                throw new Exception("No first page template found");
            }

            // A rooted setting is used as is. A relative one is joined to
            // Common.Settings.TemplateFolder with a backslash, so "T.docx" becomes
            // TemplateFolder\T.docx.
            if (Path.IsPathRooted(Properties.Settings.Default.DocumentSurveyTemplateFirstPage))
            {
                fileInfoTemplateFirstPage = new FileInfo(Properties.Settings.Default.DocumentSurveyTemplateFirstPage);
            }
            else
            {
                fileInfoTemplateFirstPage = new FileInfo(string.Format("{0}\\{1}", Common.Settings.TemplateFolder, Properties.Settings.Default.DocumentSurveyTemplateFirstPage));
            }

            if (Properties.Settings.Default.DocumentSurveyTemplate == string.Empty)
            {
                throw new Exception("No document template found");
            }

            if (Path.IsPathRooted(Properties.Settings.Default.DocumentSurveyTemplate))
            {
                fileInfoTemplate = new FileInfo(Properties.Settings.Default.DocumentSurveyTemplate);
            }
            else
            {
                fileInfoTemplate = new FileInfo(string.Format("{0}\\{1}", Common.Settings.TemplateFolder, Properties.Settings.Default.DocumentSurveyTemplate));
            }

            try
            {
                // Title starts as the first-page template's name and is replaced by the output
                // file name before saving.
                var document = new SurveyDocument {
                    TemplateFile = fileInfoTemplate.FullName,
                    FirstPageTemplateFile = fileInfoTemplateFirstPage.FullName,
                    DocumentInfo = info,
                    Title = fileInfoTemplateFirstPage.Name,
                    ListBitmap = listBitmap
                };

                // An empty name means the export folder is taken from settings and the file gets
                // the dated default name. An empty location setting leaves the path relative to
                // the working directory.
                if (FullDocumentName == string.Empty)
                {
                    documentExportPath = Properties.Settings.Default.DocumentSurveyLocation;
                    if (documentExportPath == string.Empty)
                    {
                        fileInfo = new FileInfo(documentFileName);
                    }
                    else
                    {
                        fileInfo = new FileInfo(string.Format("{0}\\{1}", documentExportPath, documentFileName));
                    }

                    // The export folder is created when missing. With no location setting, the
                    // file is placed in the working directory.
                    if (!System.IO.Directory.Exists(fileInfo.DirectoryName))
                    {
                        System.IO.Directory.CreateDirectory(fileInfo.DirectoryName);
                    }
                }
                else
                {
                    fileInfo = new FileInfo(FullDocumentName);
                }

                document.Title = fileInfo.Name;
                document.SaveAs(fileInfo.FullName);
                try
                {
                    // This opens the saved file with its associated application. If that fails,
                    // explorer.exe is started with /select, naming the containing folder. A
                    // message box appears only if both fail.
                    Process.Start(fileInfo.FullName);
                }
                catch
                {
                    try
                    {
                        var explorerInfo = new ProcessStartInfo("explorer.exe");
                        explorerInfo.UseShellExecute = false;
                        explorerInfo.Arguments = string.Format("/select,\"{0}\"", fileInfo.DirectoryName);
                        Process.Start(explorerInfo);
                    }
                    catch
                    {
                        MessageBox.Show("Unable to open the generated document.");
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure after the template checks, including a failed save, is reported only
                // here and isn't rethrown.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Copies a screen rectangle whose top-left is at screen coordinates X,Y into a new bitmap
        /// of the same size. The caller receives the bitmap and is responsible for disposing it.
        /// </summary>
        private static Bitmap CaptureControlShot(int X, int Y, int Width, int Height)
        {
            var screenshot = new Bitmap(Width, Height);

            using (var imageHandler = Graphics.FromImage(screenshot))
            {
                imageHandler.CopyFromScreen(new Point(X, Y), Point.Empty, new System.Drawing.Size(Width, Height));
            }

            return screenshot;
        }
    }
}
