using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Windows.Media.Animation;
using GalroVex.Services;
using GalroVex.Models;
using GalroVex.Stores;
using GalroVex.ViewModels;

namespace GalroVex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
    }
}
