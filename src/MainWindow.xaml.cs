/*
 * Shows a single image, taken from the first command-line argument or, if that fails, from a file
 * dialog. setFile is where the shown image, the stored Uri and the title change together, and the
 * folder and info handlers read that Uri later. The toolbar starts hidden and toggles on a click
 * on the image only once a file has loaded. Each rotation wraps the current source in another
 * TransformedBitmap, so repeated clicks add up.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using MetadataExtractor;
using System.Windows.Markup;

namespace PhotoViewer
{
    public partial class MainWindow : Window
    {
        private Uri file;
        public MainWindow()
        {
            InitializeComponent();
            // Hidden before any file is known, so the toolbar actions cannot run while file is
            // still null.
            toolbarVisibility(false);
            Show();
            

            try
            {
                // Index 0 is the program path. With no argument, the index is out of range and the
                // catch leaves file null, the same as an unreadable path.
                setFile(new Uri(Environment.GetCommandLineArgs()[1]));
            }
            catch (Exception)
            {

            }
            // If the dialog is cancelled, or the picked file can't be read, file stays null and the
            // toolbar stays hidden.
            if(file == null)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog() == true)
                {
                    try
                    {
                        setFile(new Uri(openFileDialog.FileName));
                    }
                    catch (Exception)
                    {

                    }
                }
            }

        }

        private void associate()
        {

        }

        private string getDir()
        {
            return new System.IO.FileInfo(file.LocalPath).Directory.FullName;
        }

        private string getName()
        {
            return new System.IO.FileInfo(file.LocalPath).Name;
        }

        private void setFile(Uri uri)
        {
            // The source is assigned before file, so if building the BitmapImage throws, file and
            // the title keep their earlier values.
            image.Source = new BitmapImage(uri);
            this.file = uri;
            setTitlebar(getName());
        }

        private void setTitlebar(string title)
        {
            Title = title + " - Photo Viewer";
        }

        private void rotate(double angle)
        {
            // Only the view turns; the file on disk is left as it is.
            image.Source = new TransformedBitmap((BitmapSource)image.Source, new RotateTransform(angle));
        }

        private void toolbarVisibility(bool? b = null)
        {
            // With no argument the state flips: Collapsed gives true, which gives Visible.
            if (b == null) b = (toolbar.Visibility == Visibility.Collapsed);
            toolbar.Visibility = ((bool)b) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ImageButton_Click(object sender, RoutedEventArgs e)
        {

            if (file != null) toolbarVisibility();
        }

        private void RotateSx90_Click(object sender, RoutedEventArgs e)
        {
            // WPF angles turn clockwise, so 270 here turns the view a quarter turn
            // counterclockwise.
            rotate(270);
        }

        private void RotateDx90_Click(object sender, RoutedEventArgs e)
        {
            rotate(90);
        }

        private void Rotate180_Click(object sender, RoutedEventArgs e)
        {
            rotate(180);
        }

        private void OpenDir_Click(object sender, RoutedEventArgs e)
        {
            // Opens the folder that contains the current file, which getDir derives from the
            // stored Uri.
            Process.Start(getDir());
        }

        private void Info_Click(object sender, RoutedEventArgs e)
        {
            info inf = new info(file);
            inf.Show();
        }
    }
}
