/*
 * Shows the native window handle in the title bar once the window loads, and on a button click
 * shows the system directory path read into a MAX_PATH buffer.
 */
using System;
using System.Windows;

namespace PInvokeWPF {
    
    public partial class MainWindow : Window {
        private IntPtr windowHandle = IntPtr.Zero;
        
        public MainWindow() {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // The handle is read in Loaded rather than in the constructor, because it stays zero
            // until the native window exists.
            this.windowHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            this.Title = windowHandle.ToString();
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
                System.Text.StringBuilder bufor =
                    new System.Text.StringBuilder(WinAPI.MAX_PATH);
                WinAPI.GetSystemDirectory(bufor, (uint)bufor.Capacity);

                MessageBox.Show(bufor.ToString());
        }
    }
}
