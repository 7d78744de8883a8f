using System.Windows;

namespace Pegasus.Client.Core.Infrastructure.Services
{
    /// <summary>
    /// 	Interaction logic for InformationDialog.xaml
    /// </summary>
    public partial class InformationDialog : Window
    {

        /// <summary>
        /// 	The InformationDialog is a Pegasus Information dialog that will displays a message during 
        ///     lengthy processes to keep the user aware of what is occurring.
        /// </summary>
        public InformationDialog()
        {
            // Loads the XAML-defined title box, close button and message text.
            InitializeComponent();
        }

        /// <summary>
        /// 	BtnClose_Click event invokes the Close() method of the dialog. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Lets the user dismiss the dialog; the service's static reference to it is not
            // cleared here.
            Close();
        }
    }
}
