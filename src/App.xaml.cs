using System.Windows;

namespace StopWatch
{
    public partial class App : Application
    {
    }
}
