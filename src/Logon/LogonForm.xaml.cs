/*
 * Code-behind for the logon window. It binds to a LogonViewModel, closes when the model raises
 * RequestClose, opens with the password box focused, and can be dragged by a mouse press anywhere
 * on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Pegasus.Client.Core.Infrastructure.Logon
{
    /// <summary>
    /// Interaction logic for LogonForm.xaml
    /// </summary>
    public partial class LogonForm
    {
        #region Constructors

        private LogonViewModel ViewModel
        {
            get => this.DataContext as LogonViewModel;
            set => this.DataContext = value;
        }

        public LogonForm(LogonViewModel viewModel)
        {
            ViewModel = viewModel ?? throw new ArgumentNullException("viewModel");

            InitializeComponent();
            ViewModel.RequestClose += (s, e) => Close();
            txtPassword.Focus();
        }

        #endregion

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // Begin dragging the window
            if (e.ChangedButton == MouseButton.Left && e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove throws unless the left button is down, so both the changed button and
                // its current state are checked.
                DragMove();
            }
        }
    }
}
