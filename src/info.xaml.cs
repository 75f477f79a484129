/*
 * Builds an HTML summary of one image file and shows it in the browser control. The summary has
 * the file's name, extension and file-system times, followed by every metadata tag
 * MetadataExtractor finds. Text from the file and its metadata is HTML-encoded before it is
 * appended.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using System.Net;

namespace PhotoViewer
{
    public partial class info : Window
    {
        public info(Uri file)
        {
            InitializeComponent();
            string html = "<html><body style='font-family: Arial'>";
            var info = new FileInfo(file.LocalPath);
            html += $@"<b>Name:</b> {WebUtility.HtmlEncode(info.Name)}<br/><b>Extension:</b> {WebUtility.HtmlEncode(info.Extension)}<br/><b>Created:</b> {info.CreationTime}<br/><b>Modified:</b> {info.LastWriteTime}<br/><b>Accessed:</b> {info.LastAccessTime}<br/>";
            // A format that MetadataExtractor can't read shows its error in place of the tags.
            try
            {
                var directories = MetadataExtractor.ImageMetadataReader.ReadMetadata(file.LocalPath);
                foreach (var directory in directories)
                {
                    foreach (var tag in directory.Tags)
                    {
                        // One line per tag, labelled as directory name, a hyphen, then tag name,
                        // so tags with the same name in different directories stay apart.
                        html += $"<b>{WebUtility.HtmlEncode(directory.Name)}-{WebUtility.HtmlEncode(tag.Name)}:</b> {WebUtility.HtmlEncode(tag.Description)}<br/>";
                    }
                }
            }
            catch (MetadataExtractor.ImageProcessingException e)
            {
                html += $"<b>Metadata:</b> {WebUtility.HtmlEncode(e.Message)}<br/>";
            }

            html += "</body></html>";

            // Renders the built string directly, without writing a file first.
            browser.NavigateToString(html);
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


    }
}
