using System.Windows;

namespace PInvokeWPF {
    public partial class App : Application {
    }
}
