using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using MetadataExtractor;
using System.Windows.Markup;

namespace PhotoViewer
{
    public partial class App : Application
    {
    }
}
