using System.Windows;

namespace TurbineMeterConfiguration
{
    public partial class App : Application
    {
    }
}
