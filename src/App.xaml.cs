using System.Windows;

namespace Fractured_UI
{
    public partial class App : Application
    {
    }
}
